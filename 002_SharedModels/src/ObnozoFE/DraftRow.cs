/*
 * Carries one draft order row: article, quantity, references back to the ERP head and row, an
 * optional delivery date and group number, and a list of InfoField entries.
 */
using SharedModels.Obnozo;
using System;
using System.Collections.Generic;

namespace SharedModels.ObnozoFE
{
    public class DraftRow
    {
        public string articleCode { get; set; }
        public string orderNumber { get; set; }
        public string erpReference { get; set; }
        public string arcaPayload { get; set; }
        public decimal quantity { get; set; }
        public string articleExtraID { get; set; }
        public List<InfoField> infoFields { get; set; }
        public DateTime? deliveryDate { get; set; }
        public string erpHeadReference { get; set; }
        public int? groupNumber { get; set; }
    }
}
