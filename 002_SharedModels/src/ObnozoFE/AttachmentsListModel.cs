/*
 * Pairs an attachment's string id with its file name.
 */
namespace SharedModels.ObnozoFE
{
    public class AttachmentsListModel
    {
        public string id { get; set; }
        public string fileName { get; set; }
    }
}
