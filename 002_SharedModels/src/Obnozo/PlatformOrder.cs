/*
 * Ties a platform job to one order row, product, drawing, component, BOM entry and phase, with
 * descriptions alongside. Every id field is a nullable int, so any of these links can be missing.
 */
namespace SharedModels.Obnozo
{
    public class PlatformOrder
    {

        public int? productId { get; set; }
        public string productCode { get; set; }
        public string productDescription { get; set; }
        public int? orderId { get; set; }
        public int? orderRowId { get; set; }
        public int? drawingId { get; set; }
        public int? componentId { get; set; }
        public string orderDescription { get; set; }
        public string orderRowDescription { get; set; }
        public string componentDescription { get; set; }
        /// <summary>
        /// The only non-nullable number here, so an unsupplied qty reads as 0.
        /// </summary>
        public decimal qty { get; set; }
        public int? customerId { get; set; }
        public int? odpId { get; set; }
        public int? bomId { get; set; }
        public int? bomSequence { get; set; }
        public int? operationId { get; set; }
        public int? hierarchyId { get; set; }
        public string code { get; set; }
        public int? componentPhaseId { get; set; }
        public string register { get; set; }

    }
}
