/*
 * Code and description record for the exchange base class, identified solely by codice, even when
 * codice is null.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORCategoriaArticoloModel : DRARILORExchangeModel
    {
        public string codice { get; set; }

        public string descrizione { get; set; }

        public override string getIdentifier()
        {
            return codice;
        }
    }
}
