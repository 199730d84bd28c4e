/*
 * Pairs a basket identifier string with the decimal quantity it holds.
 */
namespace SharedModels.Obnozo
{
    public class OrderBasket
    {
        public string basket { get; set; }
        public decimal qty { get; set; }

    }
}
