/*
 * Groups one order with its operations, extras, and hour totals per operation and per machine. The
 * lists stay null until a caller fills them.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OrderSummaryDetails
    {
        public Order order { get; set; }
        public List<OperationStatus> operations { get; set; }
        public List<OrderOperationExtras> opextras { get; set; }
        public List<OrderOperationHours> totalOperationHours { get; set; }
        public List<OrderMachineHours> totalMachineHours { get; set; }

    }
}
