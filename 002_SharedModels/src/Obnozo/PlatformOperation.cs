/*
 * Describes one platform job: its code, quantity, phase type, allowed machines, the order rows it
 * serves and its time slots.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformOperation
    {
        public string jobId { get; set; }
        public string code { get; set; }
        public decimal qty { get; set; }
        public string operationName { get; set; }
        public int? phaseTypeId { get; set; }
        /// <summary>
        /// Start, end and duration are nullable longs, not DateTime, so callers must convert them
        /// and handle null.
        /// </summary>
        public long? scheduledStartDate { get; set; }
        public long? scheduledEndDate { get; set; }
        public long? scheduledDuration { get; set; }
        public List<TimeSlot> timeSlots { get; set; }
        public List<PlatformOrder> orderData { get; set; }
        public List<string> machineIds { get; set; }
        public object operationDetails { get; set; }
        public Boolean scheduled { get; set; }
        public long? modifiedDate { get; set; }
    }
}
