/*
 * Defines a single reason and a view model that groups a reason list under one type string, with
 * no check that each reason's type matches it.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class OperationReason
    {
        public int id { get; set; }
        public string type { get; set; }
        public string description { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    public class OperationReasonsViewModel
    {
        public string type { get; set; }
        public List<OperationReason> reasons { get; set; }
    }
}
