/*
 * Summarises one scheduled machine: its time window, operation count, total duration and an int
 * percentage, plus the operations assigned to it. The list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class SchedulationOrdersMachineModel
    {
        public string scheduledMachineID { get; set; }
        public string scheduledMachineLabel { get; set; }
        public DateTime? scheduledStart { get; set; }
        public DateTime? scheduledEnd { get; set; }
        public int totaloperations { get; set; }
        public int totalduration { get; set; }
        public int percentage { get; set; }
        public List<SchedulationDetailOperations> operations { get; set; } = new List<SchedulationDetailOperations>();

    }
}
