/*
 * Data contract that pairs a printer, given by id, code and description, with an entity named by
 * the entitaTipo and entitaID strings and a description.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStampanteAssociazioneModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string stampanteID { get; set; }
        [DataMember]
        public string stampanteCodice { get; set; }
        [DataMember]
        public string stampanteDescrizione { get; set; }
        [DataMember]
        public string entitaTipo { get; set; }
        [DataMember]
        public string entitaID { get; set; }
        [DataMember]
        public string descrizioneEntita { get; set; }
    }
}
