/*
 * Joins an operation to its status, group, order, customer and product. It also carries two GUIDs,
 * the integer keys IDAttivitaArca and BOMOperationID, and a string payload of operation details.
 */
using System;

namespace SharedModels.IEdge
{
    public class MachineOperationInfo
    {
        public string? OperationID { get; set; }
        public string? Code { get; set; }
        public string? OperationName { get; set; }

        public string? CurrentStatus { get; set; }
        public string? GroupName { get; set; }
        public string? OrderID { get; set; }
        public string? CustomerID { get; set; }
        public string? ProductID { get; set; }
        /// <summary>
        /// The Guid and int members are non-nullable, so unset ones read Guid.Empty or 0 rather
        /// than null, unlike the string members above.
        /// </summary>
        public Guid DashBoardID { get; set; }
        public Guid CustomerOrdersRowID { get; set; }          // ID riga merce collegata
        public int IDAttivitaArca { get; set; }
        public int BOMOperationID { get; set; }
        public string? OperationDetailsPayload { get; set; }    // json
    }
}
