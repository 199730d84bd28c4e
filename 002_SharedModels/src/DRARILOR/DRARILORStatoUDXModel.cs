/*
 * Data contract for a UDX state: a code, a description and a note.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORStatoUDXModel
    {
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public string note { get; set; }

    }
}
