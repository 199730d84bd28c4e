/*
 * Data contract for a print template with its entity, a format reference and two strings,
 * assemblyFilePath and classeStampa. Both strings are stored as given, with no check that what
 * they name exists.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStampaModelloModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public string entita { get; set; }
        [DataMember]
        public string formatoID { get; set; }
        [DataMember]
        public string formatoCodice { get; set; }
        [DataMember]
        public string formatoDescrizione { get; set; }

        [DataMember]
        public string assemblyFilePath { get; set; }
        [DataMember]
        public string classeStampa { get; set; }
    }
}
