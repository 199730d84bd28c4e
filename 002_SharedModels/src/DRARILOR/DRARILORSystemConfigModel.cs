/*
 * Data contract of ten string members holding system configuration details, such as NomeCliente,
 * address parts and contact data. None of them is validated here, and any can be null.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORSystemConfigModel
    {
        [DataMember]
        public string NomeCliente { get; set; }
        [DataMember]
        public string Indirizzo { get; set; }
        [DataMember]
        public string Cap { get; set; }
        [DataMember]
        public string Citta { get; set; }
        [DataMember]
        public string Provincia { get; set; }
        [DataMember]
        public string PartitaIva { get; set; }
        [DataMember]
        public string SitoWeb { get; set; }
        [DataMember]
        public string Telefono { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string DescrizioneProdotto { get; set; }
    }
}
