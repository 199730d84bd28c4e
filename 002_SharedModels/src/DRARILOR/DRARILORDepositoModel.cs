/*
 * Minimal id, codice and descrizione record with no logic.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORDepositoModel
    {
        public string id { get; set; }
        public string codice { get; set; }
        public string descrizione { get; set; }
    }
}
