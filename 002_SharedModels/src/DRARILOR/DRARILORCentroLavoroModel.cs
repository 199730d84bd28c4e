/*
 * Plain record with two position references, ingresso and uscita, each stored as ID, code and a
 * blocked flag; it has no logic and does not derive from the exchange base class.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORCentroLavoroModel
    {
        public string id { get; set; }

        public string codice { get; set; }

        public string descrizione { get; set; }

        public string posizioneIngressoID { get; set; }

        public string posizioneIngressoCodice { get; set; }

        public bool posizioneIngressoBloccata { get; set; }

        public string posizioneUscitaID { get; set; }

        public string posizioneUscitaCodice { get; set; }

        public bool posizioneUscitaBloccata { get; set; }
    }
}
