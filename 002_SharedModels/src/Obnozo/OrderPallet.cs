/*
 * Pairs a pallet identifier string with the decimal quantity on it.
 */
namespace SharedModels.Obnozo
{
    public class OrderPallet
    {
        public string pallet { get; set; }
        public decimal qty { get; set; }
    }
}
