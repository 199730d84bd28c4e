/*
 * Holds one referenza within a UDX: its articolo, lotto and commessa references, quantities, and
 * data copied from the articolo, the UDX state and the posizione. The constructor calls reset, so
 * a fresh instance never has null strings, and reset can be called again to clear an instance for
 * reuse. IDs are strings here, unlike the Guid IDs of the giacenza model.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORReferenzaUDXModel
    {
        public string id { get; set; }

        public string udxID { get; set; }

        public string articoloID { get; set; }

        public string lottoID { get; set; }

        public string commessaID { get; set; }

        public DateTime? dataOraProduzione { get; set; }

        public DateTime? dataOraScadenza { get; set; }

        public string seriale { get; set; }

        public string refCustom1 { get; set; }

        public string refCustom2 { get; set; }

        /// <summary>
        /// quantita and quantitaImpegnata are kept side by side and no free amount is derived:
        /// values 10 and 3 leave 7 only if a caller subtracts them.
        /// </summary>
        public decimal quantita { get; set; }

        public decimal quantitaImpegnata { get; set; }

        public string articoloCodice { get; set; }

        public string articoloCodiceAlt { get; set; }

        public string articoloDescrizione { get; set; }

        public string unitaMisuraCodice { get; set; }

        /// <summary>
        /// gestioneLotti and lottoObbligatorio are copied articolo flags; this model stores them
        /// without checking that lottoID or lottoCodice is filled.
        /// </summary>
        public bool gestioneLotti { get; set; }

        public bool lottoObbligatorio { get; set; }

        public string lottoCodice { get; set; }

        public string commessaCodice { get; set; }

        public string commessaDescrizione { get; set; }

        public string posizioneID { get; set; }

        public string statoMaterialeCodice { get; set; }

        /// <summary>
        /// statoMaterialeValido is stored next to statoMaterialeCodice and is not derived from it
        /// here.
        /// </summary>
        public bool statoMaterialeValido { get; set; }

        public string codiceCollo { get; set; }

        public string tipoUtilizzo { get; set; }

        public string tipoUDXCodice { get; set; }

        public string statoUDXCodice { get; set; }

        public string statoUDXDescrizione { get; set; }

        public string posizioneCodice { get; set; }

        public string scaffalatura { get; set; }

        public int campata { get; set; }

        public int corsia { get; set; }

        public int livello { get; set; }

        public int profondita { get; set; }

        public bool bloccata { get; set; }

        public string depositoID { get; set; }

        public string zonaID { get; set; }

        /// <summary>
        /// pesoNetto and pesoLordo are independent decimals; no ordering between them is enforced.
        /// </summary>
        public decimal pesoNetto { get; set; }

        public decimal pesoLordo { get; set; }

        public string note { get; set; }

        public DRARILORReferenzaUDXModel()
        {
            reset();
        }

        public void reset()
        {
            // Strings reset to string.Empty, so an unset udxID or lottoID appears as "" rather
            // than null; string.IsNullOrEmpty covers both forms.
            id = string.Empty;
            udxID = string.Empty;
            articoloID = string.Empty;
            lottoID = string.Empty;
            commessaID = string.Empty;
            // The two nullable dates are the only fields that reset sets to null.
            dataOraProduzione = null;
            dataOraScadenza = null;
            seriale = string.Empty;
            refCustom1 = string.Empty;
            refCustom2 = string.Empty;
            quantita = decimal.Zero;
            quantitaImpegnata = decimal.Zero;
            articoloCodice = string.Empty;
            articoloCodiceAlt = string.Empty;
            articoloDescrizione = string.Empty;
            unitaMisuraCodice = string.Empty;
            // Booleans and coordinates return to false and 0, the same values a new instance would
            // hold even without reset.
            gestioneLotti = false;
            lottoObbligatorio = false;
            lottoCodice = string.Empty;
            commessaCodice = string.Empty;
            commessaDescrizione = string.Empty;
            posizioneID = string.Empty;
            statoMaterialeCodice = string.Empty;
            statoMaterialeValido = false;
            codiceCollo = string.Empty;
            tipoUtilizzo = string.Empty;
            tipoUDXCodice = string.Empty;
            statoUDXCodice = string.Empty;
            statoUDXDescrizione = string.Empty;
            posizioneCodice = string.Empty;
            scaffalatura = string.Empty;
            campata = 0;
            corsia = 0;
            livello = 0;
            profondita = 0;
            bloccata = false;
            depositoID = string.Empty;
            zonaID = string.Empty;
            pesoNetto = decimal.Zero;
            pesoLordo = decimal.Zero;
            note = string.Empty;
        }
    }
}
