/*
 * A name with a Value typed object, so value types are stored boxed.
 */
namespace SharedModels.Obnozo
{
    public class ExtraValues
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
