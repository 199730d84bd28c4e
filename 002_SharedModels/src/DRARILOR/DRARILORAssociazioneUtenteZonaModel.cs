/*
 * Pairs a user reference with a zone reference, each as an ID plus display text, in a string-only
 * record.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORAssociazioneUtenteZonaModel
    {
        public string id { get; set; }
        public string utentiID { get; set; }
        public string utentiNomeCompleto { get; set; }
        public string zoneID { get; set; }
        public string zoneCodice { get; set; }
        public string zoneDescrizione { get; set; }
    }
}
