/*
 * Input for adding an attachment: raw bytes, file name, type and description. It can be tied to
 * one referenceGuid or to several via multiReferenceGuid.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class AddAttachmentViewModel
    {
        /// <summary>
        /// Sets contentType to an empty string so it starts non-null. Every other reference member,
        /// including attachment and multiReferenceGuid, starts null.
        /// </summary>
        public AddAttachmentViewModel()
        {
            contentType = "";
        }
        public string id { get; set; }
        public string description { get; set; }
        public byte[] attachment { get; set; }
        public string filename { get; set; }
        public string type { get; set; }
        public string? referenceGuid { get; set; }
        public string? contentType { get; set; }
        public List<string> multiReferenceGuid { get; set; }

    }
}
