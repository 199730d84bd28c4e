/*
 * Flat record for a missione with its own state, ordering integers and destinazione. It also holds
 * the assigned and executing users by ID and full name, and a copy of the posizione's code,
 * coordinates and blocked flag. It has no methods, so strings start null, ints at 0, bloccata
 * false and dates null.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORMissioneModel
    {
        public string id { get; set; }
        public DateTime? dataOraCreazione { get; set; }
        public string udxID { get; set; }
        public string tipo { get; set; }
        public string stato { get; set; }
        /// <summary>
        /// macroSequenza, priorita and sequenza are independent ints, and no ordering rule is
        /// applied to them here.
        /// </summary>
        public int macroSequenza { get; set; }
        public int priorita { get; set; }
        public int sequenza { get; set; }
        public string destinazioneID { get; set; }
        public string destinazioneDescrizione { get; set; }
        public string destinazioneTipo { get; set; }
        public string utenteAssegnazioneID { get; set; }
        public string utenteEsecuzioneID { get; set; }
        public string posizioneID { get; set; }
        public string codiceCollo { get; set; }
        public string tipoUtilizzo { get; set; }
        public string posizioneCodice { get; set; }
        public string scaffalatura { get; set; }
        public int campata { get; set; }
        public int corsia { get; set; }
        public int livello { get; set; }
        public int profondita { get; set; }
        public bool bloccata { get; set; }
        public string utenteAssegnazioneNomeCompleto { get; set; }
        public string utenteEsecuzioneNomeCompleto { get; set; }
    }
}
