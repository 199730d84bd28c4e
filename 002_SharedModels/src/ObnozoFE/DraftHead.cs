/*
 * Carries an order draft's header. orderDate is a required non-nullable DateTime, while
 * deliveryDate may be null.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class DraftHead
    {
        public DateTime orderDate { get; set; }
        public DateTime? deliveryDate { get; set; }
        public string customerId { get; set; }
        public string orderNumber { get; set; }
        public string customerOrderReference { get; set; }
        public string erpReference { get; set; }
    }
}
