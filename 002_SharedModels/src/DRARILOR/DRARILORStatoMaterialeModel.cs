/*
 * Data contract for a material state: a code, a description and a valido flag.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStatoMaterialeModel
    {
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public bool valido { get; set; }
    }
}
