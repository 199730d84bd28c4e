/*
 * Identifies a phase type by int id, name and description.
 */
namespace SharedModels.Obnozo
{
    public class PlatformPhasetype
    {
        public int id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
