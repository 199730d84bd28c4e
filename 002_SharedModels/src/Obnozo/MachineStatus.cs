/*
 * Two-level status list. Each MachineStatus has an order, a status string and optional
 * MachineSubStatus children, and each child has its own order, status, label and type.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class MachineStatus
    {
        public int order { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Nullable, so a status may have no sub-statuses. Order values are plain ints with no
        /// uniqueness check here.
        /// </summary>
        public List<MachineSubStatus>? subStatuses { get; set; }
    }

    public class MachineSubStatus
    {
        public int order { get; set; }
        public string status { get; set; }
        public string label { get; set; }
        public string type { get; set; }
    }
}
