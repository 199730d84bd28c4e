/*
 * Pairs a job type code with its description, both strings.
 */
namespace SharedModels.Frontiera
{
    public class JobType
    {
        public string code { get; set; }
        public string description { get; set; }
    }
}
