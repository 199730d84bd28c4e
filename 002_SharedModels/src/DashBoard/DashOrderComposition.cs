/*
 * Holds one dashboard order row as a flat record. It repeats the order's number, customer and
 * reference on every row, so each row needs no separate header.
 */
using System;

namespace SharedModels.DashBoard
{
    public class DashOrderComposition
    {
        /// <summary>
        /// Guid keys here, while the Obnozo models use int order ids.
        /// </summary>
        public Guid orderId { get; set; }
        public Guid rowId { get; set; }
        public string orderNumber { get; set; }
        public Guid? customerId { get; set; }
        public string customerName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset row number reads as 0.
        /// </summary>
        public int row { get; set; }
        public Guid? articleId { get; set; }
        public string articleCode { get; set; }
        public string articleName { get; set; }
        public decimal? quantity { get; set; }
        public string customerOrderReference { get; set; }
        public string articleExtraID { get; set; }
    }
}
