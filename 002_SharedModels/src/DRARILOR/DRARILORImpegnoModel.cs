/*
 * Flat record combining an impegno's own fields with data copied from the related articolo, lotto,
 * commessa, posizione and list row, so one instance carries all of them at once. Unlike several
 * sibling models it has no reset, so strings start null, numbers at zero, booleans false and dates
 * null. IDs are kept as strings rather than Guids.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORImpegnoModel
    {
        public string id { get; set; }
        public DateTime? dataOraCreazione { get; set; }
        public string tipo { get; set; }
        public string stato { get; set; }
        /// <summary>
        /// Three independent ordering integers; nothing here combines them or validates their
        /// ranges.
        /// </summary>
        public int macroSequenza { get; set; }
        public int priorita { get; set; }
        public int sequenza { get; set; }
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
        /// quantita and quantitaEvasa are separate decimals, and no remainder is computed here:
        /// values 10 and 4 leave 6 only if a caller subtracts them.
        /// </summary>
        public decimal quantita { get; set; }
        public decimal quantitaEvasa { get; set; }
        public string rigaListaID { get; set; }
        public string destinazioneID { get; set; }
        public string destinazioneTipo { get; set; }
        public string articoloCodice { get; set; }
        public string articoloCodiceAlt { get; set; }
        public string articoloDescrizione { get; set; }
        public string unitaMisuraCodice { get; set; }
        public bool gestioneLotti { get; set; }
        public bool lottoObbligatorio { get; set; }
        public string lottoCodice { get; set; }
        public string commessaCodice { get; set; }
        public string commessaDescrizione { get; set; }
        public string posizioneID { get; set; }
        public string statoMaterialeCodice { get; set; }
        public string codiceCollo { get; set; }
        public string tipoUtilizzo { get; set; }
        public string posizioneCodice { get; set; }
        public string scaffalatura { get; set; }
        /// <summary>
        /// Position coordinates copied as ints; an unset instance reads 0 for each, which cannot be
        /// told apart from a real coordinate of 0.
        /// </summary>
        public int campata { get; set; }
        public int corsia { get; set; }
        public int livello { get; set; }
        public int profondita { get; set; }
        public bool bloccata { get; set; }
        public int rigaListaNumero { get; set; }
        public string listaID { get; set; }
        public string listaNome { get; set; }
        public DateTime? listaDataOra { get; set; }
        public string destinazioneDescrizione { get; set; }
    }
}
