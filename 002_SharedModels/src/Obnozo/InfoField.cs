/*
 * A label and value pair, both plain strings.
 */
namespace SharedModels.Obnozo
{
    public class InfoField
    {
        public string label { get; set; }
        public string value { get; set; }
    }
}
