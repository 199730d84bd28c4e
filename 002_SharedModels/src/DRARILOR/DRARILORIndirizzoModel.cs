/*
 * Exchange record for an indirizzo linked to a nominativo, which it carries as ID, codice and
 * ragioneSociale copies.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORIndirizzoModel : DRARILORExchangeModel
    {
        public string id { get; set; }
        public string nominativoID { get; set; }
        public string nominativoCodice { get; set; }
        public string nominativoRagioneSociale { get; set; }
        public string codice { get; set; }
        public string ragioneSociale { get; set; }
        public string indirizzo { get; set; }
        public string cap { get; set; }
        public string citta { get; set; }
        public string provincia { get; set; }
        public string nazione { get; set; }

        public override string getIdentifier()
        {
            // Falls back to codice when id is null, empty or whitespace; the nominativo fields
            // play no part in the key.
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            return codice;
        }
    }
}
