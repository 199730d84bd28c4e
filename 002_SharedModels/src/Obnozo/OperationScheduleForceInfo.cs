/*
 * Small records used in scheduling. They cover a job's candidate machine with its availability and
 * a distance, and a job's availability with an optional latest start and a sort key. Others hold
 * an order's duration and delivery bounds, a skipped job with its reason, a scheduling error tied
 * to an order and job, and an operation's place in a sequence.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OperationScheduleForceInfo
    {
        public string machineId { get; set; }
        public string jobId { get; set; }
        public DateTime availableFrom { get; set; }
        /// <summary>
        /// A double with no unit or formula defined here; its meaning comes from the code that
        /// computes and compares it.
        /// </summary>
        public double distance { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleInfo
    {
        public string jobId { get; set; }
        public DateTime availableFrom { get; set; }
        public Nullable<DateTime> maximumStartDate { get; set; }
        public string sortingField { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleOrder
    {
        public int orderId { get; set; }
        public int expectedDuration { get; set; }
        public Nullable<DateTime> expectedDelivery { get; set; }
        public Nullable<DateTime> maximumStartDate { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class ScheduleIgnore
    {
        public string jobId { get; set; }
        public string ignoreReason { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationScheduleError
    {
        public int orderId { get; set; }
        public string jobId { get; set; }
        public string error { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationSequence
    {
        public int operationId { get; set; }
        public string phaseName { get; set; }
        public string operationName { get; set; }
        public int sequence { get; set; }
    }
}
