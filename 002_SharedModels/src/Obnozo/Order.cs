/*
 * Models an order for display and scheduling. Order holds header data, custom fields, scheduled
 * and real dates, merge and unit-conversion details, and per-operation lists. OperationInfo
 * summarizes one operation of the order with its times and quantities, and OpStatus pairs an
 * ordinal with a status string.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OpStatus
    {
        public int order { get; set; }
        public string status { get; set; }
    }

    public class Order
    {
        public int orderId { get; set; }
        public string customerId { get; set; }
        public string customerName { get; set; }
        public string articleId { get; set; }
        public string articleName { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Nullable, so a missing quantity is null rather than 0; umConversion below behaves the
        /// same way.
        /// </summary>
        public decimal? quantity { get; set; }
        public DateTime? orderDatetime { get; set; }
        public DateTime? expectedDeliveryDate { get; set; }
        public string orderStatus { get; set; }
        public string orderNumber { get; set; }
        public string parentOrderNumber { get; set; }
        public string arcaPayload { get; set; }
        /// <summary>
        /// started, scheduledReady and scheduleError are plain bools defaulting to false. The
        /// scheduleErrors list is a separate member, and nothing links it to scheduleError.
        /// </summary>
        public bool started { get; set; }
        public string custField01 { get; set; }
        public string custField02 { get; set; }
        public string custField03 { get; set; }
        public string custField04 { get; set; }
        public string custField05 { get; set; }
        public string custField06 { get; set; }
        public string custField07 { get; set; }
        public string custField08 { get; set; }
        public string custField09 { get; set; }
        public string custField10 { get; set; }
        public string OrderSubStatus { get; set; }
        public string RealStatus { get; set; }
        public int attachments { get; set; }
        public decimal? umConversion { get; set; }
        public DateTime? scheduledStartDate { get; set; }
        public DateTime? scheduledEndDate { get; set; }
        public DateTime? realStartDate { get; set; }
        public DateTime? realEndDate { get; set; }
        public bool scheduledReady { get; set; }
        public int? parentOrderId { get; set; }
        public bool scheduleError { get; set; }
        public string articleExtraID { get; set; }
        public string customerOrderReference { get; set; }
        /// <summary>
        /// This is the only list created empty, so code can add operations at once. pallets,
        /// baskets, scheduleErrors, infoFields, operationsInfo and umConversions start null and
        /// need a check first.
        /// </summary>
        public List<SchedulationDetailOperations> operations { get; set; } = new List<SchedulationDetailOperations>();
        public string noteEstese { get; set; }
        public List<string> pallets { get; set; }
        public List<string> baskets { get; set; }
        public List<string> scheduleErrors { get; set; }
        public List<InfoField> infoFields { get; set; }
        public List<OperationInfo> operationsInfo { get; set; }
        public int? orderDecimal { get; set; }
        public string codiceCollo { get; set; }
        public string descrizioneCollo { get; set; }
        /// <summary>
        /// umConversionOnOrder and mergedOrder are nullable bools, so an unset value reads null,
        /// distinct from false.
        /// </summary>
        public bool? umConversionOnOrder { get; set; }
        public string mergeCompatibilityCode { get; set; }
        public bool? mergedOrder { get; set; }
        public string mergeOrderDescription { get; set; }
        public int? mergedOrderID { get; set; }
        public List<UMConv> umConversions { get; set; }
    }

    public class OperationInfo
    {
        public string operationId { get; set; }
        public string operationName { get; set; }
        public DateTime? realStart { get; set; }
        public DateTime? realEnd { get; set; }
        public DateTime? scheduledStart { get; set; }
        public DateTime? scheduledEnd { get; set; }
        /// <summary>
        /// A required decimal defaulting to 0, while the second counts below are nullable ints that
        /// stay null until set.
        /// </summary>
        public decimal scheduledDuration { get; set; }
        public string machineID { get; set; }
        public int? sequence { get; set; }
        public decimal? qty { get; set; }
        public decimal? qtyDone { get; set; }
        public decimal? qtyDiscard { get; set; }
        public string currentOperator { get; set; }
        public decimal? kwh { get; set; }
        public string currentStatus { get; set; }
        public int? secondsRunning { get; set; }
        public int? secondsSuspend { get; set; }
        public int? secondsPause { get; set; }
        public int? idBollaArca { get; set; }
        public int? machineSecondsRunning { get; set; }
        public int? machineSecondsPause { get; set; }
        /// <summary>
        /// Kept beside machineID as a separate value; nothing here relates the two.
        /// </summary>
        public string scheduledMachineID { get; set; }
    }
}
