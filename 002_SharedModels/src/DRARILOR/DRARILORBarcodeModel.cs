/*
 * Links a codice to an entity through entitaID and tipoEntita, for use with the exchange base
 * class.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORBarcodeModel : DRARILORExchangeModel
    {
        public string id { get; set; }

        public string entitaID { get; set; }

        public string tipoEntita { get; set; }

        public string codice { get; set; }

        public string tipo { get; set; }

        public override string getIdentifier()
        {
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            // Composite fallback key: tipoEntita "A", entitaID "7", codice "X" gives "A|7|X"; null
            // parts become empty, so all-null yields "||".
            return tipoEntita + "|" + entitaID + "|" + codice;
        }
    }
}
