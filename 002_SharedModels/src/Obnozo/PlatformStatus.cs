/*
 * Reports the progress of one job on a machine: scheduled window and duration, done and discarded
 * quantities, real start and end, status, substatus, machine state and operator.
 */
namespace SharedModels.Obnozo
{
    public class PlatformStatus
    {

        public long scheduledStartDate { get; set; }
        public long scheduledEndDate { get; set; }
        public int scheduledDuration { get; set; }
        public decimal qtyDone { get; set; }
        public decimal qtyDiscarded { get; set; }
        /// <summary>
        /// The real dates and the derived durations are nullable, unlike the scheduled ones, so
        /// readers must handle null.
        /// </summary>
        public long? realStartDate { get; set; }
        public long? realEndDate { get; set; }
        public int? calculatedDuration { get; set; }
        public int? remainingTime { get; set; }
        public string jobId { get; set; }
        public string status { get; set; }
        public string substatus { get; set; }
        public string machineId { get; set; }
        public string machineStatus { get; set; }
        public long refreshTime { get; set; }
        public string operatorName { get; set; }
    }
}
