/*
 * Pairs an originalMachineId with a list of MachineConfigFull entries.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class DuplicazioneMacchinaViewModel
    {
        public string originalMachineId { get; set; }
        public List<MachineConfigFull> machines { get; set; }
    }
}
