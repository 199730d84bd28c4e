/*
 * Holds the fields of one material movement: UDX references, articolo, lotto and commessa data,
 * quantity, linked impegno and list row, causale and user. The constructor runs reset, so new and
 * reused instances start from the same state.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORMovimentoMaterialeModel
    {
        /// <summary>
        /// Nullable bool: null means not set, which stays distinct from an explicit true or false.
        /// </summary>
        public bool? carico { get; set; }
        public string referenzaUDXID { get; set; }
        public string udxID { get; set; }
        public string articoloID { get; set; }
        public string lottoID { get; set; }
        public string lottoCodice { get; set; }
        public string commessaID { get; set; }

        public DateTime? dataOraProduzione { get; set; }
        public DateTime? dataOraScadenza { get; set; }
        public string seriale { get; set; }
        public string refCustom1 { get; set; }
        public string refCustom2 { get; set; }
        public decimal quantita { get; set; }
        public string impegnoID { get; set; }
        public string rigaListaID { get; set; }
        public string tipoMovimentoCodice { get; set; }

        public string causale { get; set; }
        public string utenteID { get; set; }
        public string parametriMovimento { get; set; }
        public string note { get; set; }

        public DRARILORMovimentoMaterialeModel()
        {
            reset();
        }

        public void reset()
        {
            // Unlike the giacenza and movimento models, reset clears strings to null rather than
            // string.Empty, so every text field has to be null-checked after reset.
            carico = null;
            udxID = null;
            referenzaUDXID = null;
            articoloID = null;
            lottoID = null;
            lottoCodice = null;
            commessaID = null;
            dataOraProduzione = null;
            dataOraScadenza = null;
            seriale = null;
            refCustom1 = null;
            refCustom2 = null;
            // quantita is a non-nullable decimal, so it is zeroed instead of nulled.
            quantita = decimal.Zero;
            impegnoID = null;
            rigaListaID = null;
            tipoMovimentoCodice = null;
            causale = null;
            utenteID = null;
            parametriMovimento = null;
            note = null;
        }
    }
}
