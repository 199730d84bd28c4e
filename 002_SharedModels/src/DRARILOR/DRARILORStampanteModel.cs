/*
 * Data contract for a printer. modalitaStampa and both parameter members are opaque strings, and
 * their format is left to the code that reads them.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStampanteModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public bool attiva { get; set; }
        [DataMember]
        public string modalitaStampa { get; set; }
        [DataMember]
        public string parametriConnessione { get; set; }
        [DataMember]
        public string parametriStampa { get; set; }
    }
}
