/*
 * Reports, per order number, whether a draft row succeeded, with an Error text.
 */
namespace SharedModels.ObnozoFE
{
    public class DraftRowResponse
    {
        public string orderNumber { get; set; }
        public string erpHeadReference { get; set; }
        public bool isSuccess { get; set; }
        public string Error { get; set; }
    }
}
