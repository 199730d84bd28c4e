/*
 * Describes an attachment by int id, digest and a long uploaded value, with untyped links.
 */
namespace SharedModels.Obnozo
{
    public class PlatformAttachment
    {
        public int id { get; set; }
        public string digest { get; set; }
        public long uploaded { get; set; }
        public object attachmentLinks { get; set; }
    }
}
