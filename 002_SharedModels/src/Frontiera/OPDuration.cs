/*
 * Links an operationId to a duration in seconds, held as a double.
 */
namespace SharedModels.Frontiera
{
    public class OpDuration
    {
        public string operationId { get; set; }
        public double durationSeconds { get; set; }
    }
}
