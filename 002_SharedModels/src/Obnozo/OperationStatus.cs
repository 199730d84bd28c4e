/*
 * A snapshot of one job's live state: schedule, quantities, real times, status strings, order and
 * product references, and its consumptions. Every member is a plain property, so nothing here
 * derives remaining time or end dates from the others.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OperationStatus
    {
        public string jobId { get; set; }
        public string jobName { get; set; }
        /// <summary>
        /// Scheduled dates are required longs, while realStartDate, realEndDate and
        /// calculatedEndDate are nullable longs that can be left null.
        /// </summary>
        public long scheduledStartDate { get; set; }
        public long scheduledEndDate { get; set; }
        public int scheduledDuration { get; set; }
        public decimal qty { get; set; }
        public decimal qtyDone { get; set; }
        public decimal qtyDiscarded { get; set; }
        public decimal qtyDone2 { get; set; }
        public decimal qtyDiscarded2 { get; set; }
        public long? realStartDate { get; set; }
        public long? realEndDate { get; set; }
        public int? calculatedDuration { get; set; }
        public int? remainingTime { get; set; }
        public string machineId { get; set; }
        /// <summary>
        /// The order appears twice, as the nullable int orderId_int and the string orderId; they
        /// are separate properties and nothing keeps them equal.
        /// </summary>
        public int? orderId_int { get; set; }
        public string orderId { get; set; }
        public string orderDescription { get; set; }
        public string status { get; set; }
        public string substatus { get; set; }
        public string machineStatus { get; set; }
        public long refreshTime { get; set; }
        public string product { get; set; }
        public string productId { get; set; }
        public decimal? umConversion { get; set; }
        public decimal? averagePieceTime { get; set; }
        public long? calculatedEndDate { get; set; }
        public long? deliveryDate { get; set; }
        public string operationDetailsPayload { get; set; }
        public int? productionCycleOperationID { get; set; }
        public string operatorId { get; set; }
        public string scheduledOperator { get; set; }
        public int? sequence { get; set; }
        public string groupName { get; set; }
        public int? erpRowId { get; set; }
        public int? erpExtraRowId { get; set; }
        /// <summary>
        /// Null until assigned, so readers must check it before iterating.
        /// </summary>
        public List<FEOperationModelConsuption> consumptions { get; set; }
    }
}
