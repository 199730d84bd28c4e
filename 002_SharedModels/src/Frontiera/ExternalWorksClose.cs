/*
 * Pairs a unitCode with a listCode, both plain strings, with no behavior.
 */
namespace SharedModels.Frontiera
{
    public class ExternalWorksClose
    {
        public string unitCode { get; set; }
        public string listCode { get; set; }
    }
}
