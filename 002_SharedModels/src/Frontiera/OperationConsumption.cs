/*
 * Describes one consumption entry: CodiceLotto, starting and current decimal quantities, an
 * optional ErpReference, and the order, operation and article descriptions it relates to.
 */
namespace SharedModels.Frontiera
{
    public class OperationConsumption
    {
        public int ConsumptionID { get; set; }      //int
        public string CodiceLotto { get; set; }      //nvarchar(50)
        public decimal StartQty { get; set; }         //decimal(10,2)
        public decimal CurrentQty { get; set; }       //decimal(10,2)
        /// <summary>
        /// The only member marked nullable, although the other string members also start as null on
        /// a new instance.
        /// </summary>
        public string? ErpReference { get; set; }    //nvarchar(40)
        /// <summary>
        /// OrderID is a string here, while OrdersFullExt.OrderID is an int, so matching the two
        /// needs a conversion.
        /// </summary>
        public string OrderID { get; set; }           //nvarchar(50)
        public string OperationDescription { get; set; }  //nvarchar(100)
        public string ArticleDescription { get; set; }    //nvarchar(100)
    }
}
