/*
 * Data contract for a zone. It nests its child zones, recursively, in sottozone and also names its
 * parent through zonaPadreID; nothing here keeps the two directions in step.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORZonaModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public string depositoID { get; set; }
        [DataMember]
        public string zonaPadreID { get; set; }

        [DataMember]
        public DRARILORZonaModel[] sottozone { get; set; }
    }
}
