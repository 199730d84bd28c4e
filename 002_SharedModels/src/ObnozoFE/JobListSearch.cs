/*
 * Holds job list filters; search and status default to empty strings, while the other filters
 * start null.
 */
namespace SharedModels.ObnozoFE
{
    public class JobListSearch
    {
        public string search { get; set; } = "";

        public string status { get; set; } = "";

        public string operationId { get; set; }

        public string productId { get; set; }

        public string JsonFieldsValue { get; set; }

        public string NoteFaseArca { get; set; }

    }
}
