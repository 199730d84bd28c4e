/*
 * Generic codice/descrizione pair with a selected flag, identified in exchange by codice alone;
 * selected never affects the identifier.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORCodDescrModel : DRARILORExchangeModel
    {
        public string codice { get; set; }
        public string descrizione { get; set; }
        public bool selected { get; set; }

        public override string getIdentifier()
        {
            return codice;
        }
    }
}
