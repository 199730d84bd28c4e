/*
 * Carries a list of operation identifiers together with one non-nullable Date.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Frontiera
{
    public class OpDurationRequest
    {
        public List<string> operationIds { get; set; }
        public DateTime Date { get; set; }
    }
}
