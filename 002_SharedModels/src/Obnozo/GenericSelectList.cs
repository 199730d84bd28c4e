/*
 * An Id and Description pair of strings, used as a choice in Configuration.SelectList.
 */
namespace SharedModels.Obnozo
{
    public class GenericSelectList
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
