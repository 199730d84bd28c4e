/*
 * FEOperationModel flattens one operation with its order, article, machine, schedule, quantities,
 * status and last operator. Its material consumptions are carried as FEOperationModelConsuption
 * rows, each with an article, batch, quantity and erpReference.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class FEOperationModel
    {
        public int orderId {  get; set; }
        public string customerId { get; set; }
        public string operationId { get; set; }
        public string orderNumber { get; set; }
        public string orderDescription { get; set; }
        public string articleCode { get; set; }
        public string articleDescription { get; set; }
        public string operationName { get; set; }
        /// <summary>
        /// scheduledDuration and duration are strings, while durationSeconds is an int, and the
        /// class does not convert between them.
        /// </summary>
        public string scheduledDuration { get; set; }
        public string duration { get; set; }
        public decimal quantity { get; set; }
        /// <summary>
        /// qtyDone is non-nullable and reads 0 when unset, whereas qtyDone2 to qtyDone6 are
        /// nullable and read null.
        /// </summary>
        public decimal qtyDone { get; set; }
        public decimal? qtyDone2 { get; set; }
        public decimal? qtyDone3 { get; set; }
        public decimal? qtyDone4 { get; set; }
        public decimal? qtyDone5 { get; set; }
        public decimal? qtyDone6 { get; set; }
        public DateTime? start { get; set; }
        public DateTime? end { get; set; }
        public string machineId { get; set; }
        public string machineLabel { get; set; }
        /// <summary>
        /// status and realStatus are two separate strings, and nothing here keeps them aligned.
        /// </summary>
        public string status { get; set; }
        public string componentDescription { get;set; }
        public string componentCode { get; set; }
        public int sequence { get; set; }
        public int? erpRowId { get; set; }
        public int? erpExtraRowId { get; set; }
        public string realStatus { get; set; }
        public int durationSeconds { get; set; }
        public string lastOperator { get; set; }
        
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<FEOperationModelConsuption> consumptions { get; set; }
    }

    public class FEOperationModelConsuption
    {
        public string articleId { get; set; }
        public string batch { get; set; }
        public decimal qty { get; set; }
        public string erpReference { get; set; }
        

    }
}
