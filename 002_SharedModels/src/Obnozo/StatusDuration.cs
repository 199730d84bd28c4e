/*
 * Records the int duration a job spent in one status.
 */
namespace SharedModels.Obnozo
{
    public class StatusDuration
    {
        public string jobId { get; set; }
        public string status { get; set; }
        public int duration { get; set; }
    }
}
