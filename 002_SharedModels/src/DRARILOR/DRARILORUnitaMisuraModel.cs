/*
 * Data contract holding a code, a description and a decimali count. getIdentifier returns codice,
 * so the code serves as the key and can be null.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORUnitaMisuraModel : DRARILORExchangeModel
    {
        [DataMember]
        public string codice { get; set; }
        [DataMember]
        public string descrizione { get; set; }
        [DataMember]
        public int decimali { get; set; }
        

        public override string getIdentifier()
        {
            return this.codice;
        }
    }
}
