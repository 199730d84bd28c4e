/*
 * Exchange record for a nominativo with tipo, codice, ragioneSociale and contact and address
 * fields, all stored as strings.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORNominativiModel : DRARILORExchangeModel
    {
        public string id { get; set; }

        public string tipo { get; set; }

        public string codice { get; set; }

        public string ragioneSociale { get; set; }

        public string email { get; set; }

        public string telefono { get; set; }

        public string indirizzo { get; set; }

        public string citta { get; set; }

        public string cap { get; set; }

        public string provincia { get; set; }

        public string nazione { get; set; }

        public string piva { get; set; }

        public override string getIdentifier()
        {
            // A blank or whitespace id falls back to codice: id " " with codice "C01" yields
            // "C01".
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            return codice;
        }
    }
}
