/*
 * Plain record for one posizione: its type, codice, classeRotazione, blocked flag and capacity,
 * plus the deposito and zona it belongs to and its shelf coordinates. It has no methods or base
 * class.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORPosizioneModel
    {
        public string id { get; set; }

        public string tipoPosizioneCodice { get; set; }
        public string tipoPosizioneDescrizione { get; set; }
        public string codice { get; set; }
        public string classeRotazione { get; set; }
        public bool bloccata { get; set; }
        /// <summary>
        /// nMaxUDX and numeroUDX are independent ints; nothing here compares the current count
        /// against the maximum.
        /// </summary>
        public int nMaxUDX { get; set; }

        public string depositoID { get; set; }
        public string depositoCodice { get; set; }
        public string depositoDescrizione { get; set; }

        public string zonaID { get; set; }
        public string zonaCodice { get; set; }
        public string zonaDescrizione { get; set; }

        public string scaffalatura { get; set; }
        public int campata { get; set; }
        public int corsia { get; set; }
        public int livello { get; set; }
        public int profondita { get; set; }
        public string utilizzo { get; set; }

        public int numeroUDX { get; set; }
        public bool sfusi { get; set; }
    }
}
