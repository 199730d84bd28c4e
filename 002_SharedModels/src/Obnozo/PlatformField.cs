/*
 * Holds one key/value field with a type string and untyped list values.
 */
namespace SharedModels.Obnozo
{
    public class PlatformField
    {
        public string key { get; set; }
        public object listValues { get; set; }
        public string type { get; set; }
        public string value { get; set; }
    }
}
