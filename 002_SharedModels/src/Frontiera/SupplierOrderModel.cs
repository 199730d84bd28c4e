using System;

namespace SharedModels.Frontiera
{
    /// <summary>
    /// Supplier order line with an integer Id, an article, a non-nullable decimal Quantity and
    /// optional order and delivery dates.
    /// </summary>
    public class SupplierOrderModel
    {
        public int Id { get; set; }
        public string ArticleID { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DeliveryDate { get; set; }
    }
}
