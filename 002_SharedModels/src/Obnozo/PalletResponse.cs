/*
 * Reports one order's status, article, umMultiplier and done quantity, together with the pallets
 * and baskets recorded for it.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PalletResponse
    {
        public int orderId { get; set; }
        public string orderStatus { get; set; }
        public string articleId { get; set; }
        public decimal umMultiplier { get; set; }
        public decimal qtyDone { get; set; }
        public List<OrderPallet> pallets { get; set; }
        public List<OrderBasket> baskets { get; set; }
    }
}
