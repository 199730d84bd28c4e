/*
 * Lists the machines available to one phase type, keyed by its int id.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformPhasetypeMachines
    {
        public int id { get; set; }
        public string description { get; set; }
        public List<PlatformPhasetypeMachinesMachine> machines { get; set; }
    }
}
