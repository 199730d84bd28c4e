/*
 * Exchange record with id, codice, descrizione and note, identified by id when non-blank and by
 * codice otherwise, so a whitespace-only id is ignored.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORCommessaModel : DRARILORExchangeModel
    {
        public string id { get; set; }

        public string codice { get; set; }

        public string descrizione { get; set; }

        public string note { get; set; }

        public override string getIdentifier()
        {
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            return codice;
        }
    }
}
