/*
 * Data contract for one print entry. It flattens its printer, template and format into id, code
 * and description fields named after DRARILORStampanteModel, DRARILORStampaModelloModel and
 * DRARILORStampaFormatoModel. Nothing here links those ids to the objects they name.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStampaModel
    {
        [DataMember]
        public string id { get; set; }
        /// <summary>
        /// priorita and copie are plain ints with no range checks, and both default to 0.
        /// </summary>
        [DataMember]
        public int priorita { get; set; }
        [DataMember]
        public int copie { get; set; }

        [DataMember]
        public string stampanteID { get; set; }
        [DataMember]
        public string stampanteCodice { get; set; }
        [DataMember]
        public string stampanteDescrizione { get; set; }
        [DataMember]
        public bool stampanteAttiva { get; set; }

        [DataMember]
        public string modelloID { get; set; }
        [DataMember]
        public string modelloCodice { get; set; }
        [DataMember]
        public string modelloDescrizione { get; set; }
        [DataMember]
        public string modelloEntita { get; set; }

        [DataMember]
        public string formatoID { get; set; }
        [DataMember]
        public string formatoCodice { get; set; }
        [DataMember]
        public string formatoDescrizione { get; set; }
    }
}
