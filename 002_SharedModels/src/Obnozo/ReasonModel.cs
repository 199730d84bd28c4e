/*
 * Records one reason entry with optional count, weight and value, plus free-text annotations.
 */
namespace SharedModels.Obnozo
{
    public class ReasonModel
    {
        public decimal? count { get; set; }
        public string reasonId { get; set; }
        public string annotations { get; set; }
        public decimal? weight { get; set; }
        public decimal? value { get; set; }
    }
}
