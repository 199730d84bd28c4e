namespace ObnozoWeb.Models
{
    /// <summary>
    /// Lives in ObnozoWeb.Models, not SharedModels, so callers need that namespace imported
    /// separately.
    /// </summary>
    public class AttachmentsListModel
    {
        public string id { get; set; }
        public string fileName { get; set; }
        public byte[] attachment { get; set; }
    }
}
