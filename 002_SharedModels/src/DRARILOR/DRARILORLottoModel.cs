/*
 * Exchange record for a lotto tied to an articoloID, with optional dates, stato, note and copied
 * articolo display fields.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORLottoModel : DRARILORExchangeModel
    {
        public string id { get; set; }
        public string articoloID { get; set; }
        public string codice { get; set; }
        public DateTime? dataOraProduzione { get; set; }
        public DateTime? dataOraScadenza { get; set; }
        public string stato { get; set; }
        public string note { get; set; }

        public string articoloCodice { get; set; }
        public string articoloCodiceAlternativo { get; set; }
        public string articoloDescrizione { get; set; }

        public override string getIdentifier()
        {
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            // Fallback key joins articoloID and codice: "42" and "L1" give "42|L1"; nulls become
            // empty, so both null yields "|".
            return articoloID + "|" + codice;
        }
    }
}
