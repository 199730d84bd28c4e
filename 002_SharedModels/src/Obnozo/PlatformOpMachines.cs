/*
 * Maps one operation id to the list of machine ids for it.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformOpMachines
    {
        public string operationId { get; set; }
        public List<string> machineId { get; set; }
    }
}
