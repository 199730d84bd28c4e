/*
 * Plain string-only entry holding codice, descrizione, valore and tipoDato; nothing here converts
 * valore or checks it against tipoDato.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORConfigModel
    {
        public string id { get; set; }
        public string idValue { get; set; }
        public string codice { get; set; }
        public string descrizione { get; set; }
        public string valore { get; set; }
        public string tipoDato { get; set; }
    }
}
