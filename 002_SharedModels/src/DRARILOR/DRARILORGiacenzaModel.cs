/*
 * Holds one giacenza row with Guid references (articoloID, lottoID, commessaID, depositoID, udxId,
 * posizioneId), several decimal quantities, and copied codes and descriptions for display. The
 * constructor calls reset, so every new instance starts from the same defaults: empty Guids, empty
 * strings, zero quantities and null dates. Calling reset later returns an existing instance to
 * that state so it can be reused.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORGiacenzaModel
    {
        public Guid articoloID { get; set; }
        public Guid? lottoID { get; set; }
        public Guid? commessaID { get; set; }
        public DateTime? dataOraProduzione { get; set; }
        public DateTime? dataOraScadenza { get; set; }
        public string refCustom1 { get; set; }
        public string refCustom2 { get; set; }
        public Guid depositoID { get; set; }
        public decimal quantita { get; set; }
        public decimal quantitaImpegnata { get; set; }
        public decimal quantitaPrenotata { get; set; }
        public decimal quantitaDisponibileUDX { get; set; }
        public decimal quantitaDisponibile { get; set; }

        public string articoloCodice { get; set; }
        public string articoloCodiceAlt { get; set; }
        public string articoloDescrizione { get; set; }
        public string unitaMisuraCodice { get; set; }
        public string lottoCodice { get; set; }
        public string commessaCodice { get; set; }
        public string commessaDescrizione { get; set; }
        public string depositoCodice { get; set; }
        public string depositoDescrizione { get; set; }
        public Guid udxId { get; set; }
        public string udxDescrizione { get; set; }
        public Guid posizioneId { get; set; }
        public string posizioneDescrizione { get; set; }

        public DRARILORGiacenzaModel()
        {
            reset();
        }

        public void reset()
        {
            articoloID = Guid.Empty;
            // The nullable IDs are set to Guid.Empty, not null, so after reset lottoID.HasValue
            // and commessaID.HasValue are true; a check for a missing lot has to compare with
            // Guid.Empty as well as null.
            lottoID = Guid.Empty;
            commessaID = Guid.Empty;
            dataOraProduzione = null;
            dataOraScadenza = null;
            // Strings are reset to string.Empty rather than null, so they can be concatenated or
            // measured without null checks right after construction.
            refCustom1 = string.Empty;
            refCustom2 = string.Empty;
            depositoID = Guid.Empty;
            // No relation between the five quantities is computed or enforced here; each is simply
            // zeroed.
            quantita = decimal.Zero;
            quantitaImpegnata = decimal.Zero;
            quantitaPrenotata = decimal.Zero;
            quantitaDisponibileUDX = decimal.Zero;
            quantitaDisponibile = decimal.Zero;
            articoloCodice = string.Empty;
            articoloCodiceAlt = string.Empty;
            articoloDescrizione = string.Empty;
            unitaMisuraCodice = string.Empty;
            lottoCodice = string.Empty;
            commessaCodice = string.Empty;
            commessaDescrizione = string.Empty;
            depositoCodice = string.Empty;
            depositoDescrizione = string.Empty;
            udxId = Guid.Empty;
            posizioneId = Guid.Empty;
            udxDescrizione = string.Empty;
            posizioneDescrizione = string.Empty;
        }
    }
}
