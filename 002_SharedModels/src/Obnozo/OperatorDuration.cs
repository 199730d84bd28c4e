/*
 * Time one operator spent on one job, held as an integer duration.
 */
namespace SharedModels.Obnozo
{
    public class OperatorDuration
    {
        public string jobId { get; set; }
        public string operatorId { get; set; }
        public int duration { get; set; }
    }
}
