/*
 * Data contract for a position type: a code, a description, a sfusi flag and an accesso string.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORTipiPosizioneModel
    {
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public bool sfusi { get; set; }
        [DataMember]
        public string accesso { get; set; }

    }
}
