/*
 * A tree node for an order and its child orders; childrens starts as an empty list, so a leaf has
 * no children rather than null.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OrderChildrensTreeView
    {
        public int orderId { get; set; }
        public string orderId_String { get => orderId.ToString(); }
        public string orderDescription { get; set; }
        public string customerId { get; set; }
        public List<OrderChildrensTreeView> childrens { get; set; } = new List<OrderChildrensTreeView>();
    }
}
