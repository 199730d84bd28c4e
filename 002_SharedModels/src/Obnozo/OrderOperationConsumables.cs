/*
 * A description with an integer value for one consumable of an operation.
 */
namespace SharedModels.Obnozo
{
    public class OrderOperationConsumables
    {
        public string description { get; set; }
        public int value { get; set; }
    }
}
