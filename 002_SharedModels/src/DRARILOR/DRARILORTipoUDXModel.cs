/*
 * Data contract for a UDX type with its code and description, a decimal tara, three dimensions,
 * portata and three boolean options. No units or ranges are checked here, and each decimal
 * defaults to 0.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORTipoUDXModel
    {
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public decimal tara { get; set; }
        [DataMember]
        public decimal altezza { get; set; }
        [DataMember]
        public decimal larghezza { get; set; }
        [DataMember]
        public decimal profondita { get; set; }
        [DataMember]
        public decimal portata { get; set; }
        [DataMember]
        public bool gestioneScomparti { get; set; }
        [DataMember]
        public bool vuotoAPerdere { get; set; }
        [DataMember]
        public bool virtuale { get; set; }
    }
}
