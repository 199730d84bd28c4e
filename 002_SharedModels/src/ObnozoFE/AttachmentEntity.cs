/*
 * Groups the attachments of one entity, which is identified by type, id, code and name, all as
 * strings.
 */
using System.Collections.Generic;

namespace SharedModels.ObnozoFE
{
    public class AttachmentEntity
    {
        public string entityType { get; set; }
        public string entityId { get; set; }
        public string entityCode { get; set; }
        public string entityName { get; set; }
        public List<AttachmentsListModel> attachments { get; set; }
    }
}
