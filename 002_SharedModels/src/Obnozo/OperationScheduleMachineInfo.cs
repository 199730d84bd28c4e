/*
 * Gives a machine's availability time and its planned slots. TotalPlanned and Duration are
 * recomputed on every read from the stored From and To values.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OperationScheduleMachineInfo
    {
        public string machineId { get; set; }
        public DateTime availableFrom { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleMachinePlan
    {
        public string machineId { get; set; }
        public bool InfiniteCapacity { get; set; }
        public List<OperationScheduleSlot> machineSlots { get; set; }
        /// <summary>
        /// Sums Duration over machineSlots and returns 0 for a null or empty list; overlapping
        /// slots are each counted in full. For example, slots of 08:00–09:00 and 10:00–10:30 give
        /// 3600 + 1800 = 5400 seconds.
        /// </summary>
        public double TotalPlanned
        {
            get
            {
                double ritorno = 0;

                if (machineSlots != null)
                {
                    foreach (OperationScheduleSlot oss in machineSlots)
                    {
                        ritorno += oss.Duration;
                    }
                }

                return ritorno;
            }
        }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleSlot
    {
        public string jobId { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public double Duration
        {
            get
            {
                // Elapsed seconds between From and To, fractional if needed and negative when To
                // is earlier than From.
                return To.Subtract(From).TotalSeconds;
            }
        }
    }
}
