/*
 * Two shapes for a job being planned. OperationSchedule holds the input fields, and
 * OperationScheduleWorking holds the same core fields plus working flags and a maximum start date.
 * The sets differ: only the input has platformTaskId and requiredMachineId, and only the working
 * copy has maximumStartDate, changed and mustReturn. Code copying one into the other must handle
 * those members itself.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OperationSchedule
    {
        public string jobId { get; set; }
        public string jobName { get; set; }
        public Nullable<int> orderId_int { get; set; }
        public decimal qty { get; set; }
        public int sequence { get; set; }
        public int expectedDuration { get; set; }
        public Nullable<DateTime> scheduledStartDate { get; set; }
        public Nullable<DateTime> scheduledEndDate { get; set; }
        public string scheduledMachineId { get; set; }
        public int scheduledDuration { get; set; }
        /// <summary>
        /// orderDate is a non-nullable DateTime, so an unset value reads DateTime.MinValue rather
        /// than null, unlike the other dates here.
        /// </summary>
        public DateTime orderDate { get; set; }
        public Nullable<DateTime> expectedDelivery { get; set; }
        public List<string> machineIds { get; set; }
        public List<string> childs2Wait { get; set; }
        public string platformTaskId { get; set; }
        public Nullable<DateTime> lockedStartDate { get; set; }
        public Nullable<DateTime> minimumStartDate { get; set; }
        public string requiredMachineId { get; set; }
        public string sortingField { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleWorking
    {
        public OperationScheduleWorking()
        {
            // Sets both flags to false, which matches their default, so a new instance starts
            // unchanged and not marked to return.
            changed = false;
            mustReturn = false;
        }

        public string jobId { get; set; }
        public string jobName { get; set; }
        public Nullable<int> orderId_int { get; set; }
        public decimal qty { get; set; }
        public int sequence { get; set; }
        public int expectedDuration { get; set; }
        public Nullable<DateTime> scheduledStartDate { get; set; }
        public Nullable<DateTime> scheduledEndDate { get; set; }
        public int scheduledDuration { get; set; }
        public string scheduledMachineId { get; set; }
        public DateTime orderDate { get; set; }
        public Nullable<DateTime> expectedDelivery { get; set; }
        public Nullable<DateTime> maximumStartDate { get; set; }
        public Nullable<DateTime> minimumStartDate { get; set; }
        public List<string> machineIds { get; set; }

        public List<string> childs2Wait { get; set; }
        public bool changed { get; set; }

        public Nullable<DateTime> lockedStartDate { get; set; }
        public bool mustReturn { get; set; }
        public string sortingField { get; set; }
    }
}
