/*
 * Identifies an article code and batch for a consumption update.
 */
using SharedModels.Obnozo;

namespace SharedModels.ObnozoFE
{
    public class LiveConsumptionUpdate
    {
        public string articleCode { get; set; }
        public string batch { get; set; }
    }
}
