/*
 * Plain record for one stampa job: printer reference, mode and parameter strings, a copy count,
 * and the file as a name plus raw bytes in fileContent.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORJobStampaModel
    {
        public string id { get; set; }
        public string stampaID { get; set; }
        public string stampanteID { get; set; }
        public string stampanteCodice { get; set; }
        public string modalitaStampa { get; set; }
        public string parametriConnessione { get; set; }
        public string parametriStampa { get; set; }
        public int copie { get; set; }
        public string fileName { get; set; }
        public byte[] fileContent { get; set; }
    }
}
