/*
 * Bundles one order into a single response: its operations, two status-log lists, per-status and
 * per-operator durations, pallets and baskets. No list is initialised, so any may be null.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OrderSummary
    {
        public Order order { get; set; }
        public List<OperationStatus> operations { get; set; }
        public List<OperationStatusLog> mixedOperationLogs { get; set; }
        public List<StatusDuration> statusDurations { get; set; }
        public List<OperatorDuration> operatorDurations { get; set; }
        public List<OperationStatusLog> mixedOperationLogsWithOperator { get; set; }
        public List<OrderPallet> pallets { get; set; }
        public List<OrderBasket> baskets { get; set; }
    }
}
