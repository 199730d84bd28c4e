/*
 * Data contract for a print format, made of id, code and description strings.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStampaFormatoModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
    }
}
