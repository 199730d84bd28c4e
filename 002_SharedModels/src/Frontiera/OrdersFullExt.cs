/*
 * Flat record of one order. It covers customer, article, scheduling and real execution times,
 * merge fields and ten free custom fields, plus the list of its operations. It holds data only.
 * The SharedModels.Obnozo import brings Operation into scope for that list.
 */
using SharedModels.Obnozo;
using System;
using System.Collections.Generic;

namespace SharedModels.Frontiera
{
    public class OrdersFullExt
    {
        /// <summary>
        /// Non-nullable int, so a new instance starts at 0 rather than null.
        /// </summary>
        public int OrderID { get; set; }
        public string? CustomerID { get; set; }
        public string? ArticleID { get; set; }
        public string? Description { get; set; }
        public decimal? Quantity { get; set; }
        public DateTime? OrderDatetime { get; set; }
        public DateTime? ExpectedDeliveryDate { get; set; }
        /// <summary>
        /// Deleted is a plain bool and starts false. Every other scalar member except OrderID is
        /// nullable, so absent values stay null instead of taking a default.
        /// </summary>
        public bool Deleted { get; set; }
        public string? OrderStatus { get; set; }
        public string? OrderNumber { get; set; }
        public string? ArcaPayload { get; set; }
        public string? CustField01 { get; set; }
        public string? CustField02 { get; set; }
        public string? CustField03 { get; set; }
        public string? CustField04 { get; set; }
        public string? CustField05 { get; set; }
        public string? OrderSubStatus { get; set; }
        public string? ArticleName { get; set; }
        public string? CustomerName { get; set; }
        /// <summary>
        /// ScheduledStart and ScheduledEnd are kept apart from RealStart and RealEnd; nothing here
        /// checks that either end follows its start.
        /// </summary>
        public DateTime? ScheduledStart { get; set; }
        public DateTime? ScheduledEnd { get; set; }
        public bool? ScheduledReady { get; set; }
        public int? ParentOrderID { get; set; }
        public string? CustField06 { get; set; }
        public string? CustField07 { get; set; }
        public string? CustField08 { get; set; }
        public string? CustField09 { get; set; }
        public string? CustField10 { get; set; }
        public DateTime? RealStart { get; set; }
        public DateTime? RealEnd { get; set; }
        public bool? ScheduleError { get; set; }
        public string? CustomerOrderReference { get; set; }
        public string? ExtraArticleId { get; set; }
        public string? ExtendedNotes { get; set; }
        /// <summary>
        /// MergedOrderID, MergeCompatibilityCode and MergedOrder are independent values, and the
        /// class does not keep them consistent with each other.
        /// </summary>
        public int? MergedOrderID { get; set; }
        public string? MergeCompatibilityCode { get; set; }
        public bool? MergedOrder { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned, and callers must check it before
        /// iterating.
        /// </summary>
        public List<Operation> operations { get; set; }
    }
}
