/*
 * Describes an articolo record for the exchange base class, with codes, lot-handling flags, stock
 * thresholds and two unit codes; getIdentifier is its only logic.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORArticoloModel : DRARILORExchangeModel
    {
        public string id { get; set; }

        public string codice { get; set; }

        public string descrizione { get; set; }

        public string codiceAlternativo { get; set; }

        public string categorieArticoloCodice { get; set; }

        public bool gestioneLotti { get; set; }

        public bool lottoObbligatorio { get; set; }

        public string classeRotazione { get; set; }

        public decimal pesoUnitario { get; set; }

        public decimal scortaMin { get; set; }

        public decimal scortaMax { get; set; }

        public string unitaMisuraCodice { get; set; }
        public string unitaMisuraCodice2 { get; set; }

        public int tipologia { get; set; }

        public override string getIdentifier()
        {
            // Prefers a non-blank id and otherwise falls back to codice, so a record with a null
            // id and codice "A1" is identified as "A1".
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            return codice;
        }
    }
}
