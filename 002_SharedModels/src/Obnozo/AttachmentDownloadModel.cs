/*
 * Holds a file's bytes in stream together with its content type string.
 */
namespace SharedModels.Obnozo
{
    public class AttachmentDownloadModel
    {
        public byte[] stream { get; set; }
        public string contentType { get; set; }
    }
}
