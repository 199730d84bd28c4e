/*
 * One logged status interval of a job on a machine, with its operator, reason and annotation; a
 * null dataOraFine leaves the end open.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OperationStatusLog
    {
        public string jobId { get; set; }
        public string jobName { get; set; }
        public string operatorId { get; set; }
        public string status { get; set; }
        public string realStatus { get; set; }
        public DateTime dataOraInizio { get; set; }
        public DateTime? dataOraFine { get; set; }
        public int? jobReasonId { get; set; }
        public string jobReasonDescription { get; set; }
        public string operationReasonAnnotation { get; set; }
        public string machineId { get; set; }
        public int id { get; set; }
        /// <summary>
        /// The duration text and durationSeconds are stored separately; nothing here derives either
        /// one from the start and end.
        /// </summary>
        public string duration { get; set; }
        public long durationSeconds { get; set; }
    }
}
