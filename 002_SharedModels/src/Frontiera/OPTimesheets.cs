/*
 * Groups one operator's timesheet entries. Each entry has start and end times, a decimal seconds
 * value and the list of operation identifiers it covers.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Frontiera
{
    public class OPTimesheets
    {
        public string operatorId { get; set; }
        public List<OPTimesheet> timesheets { get; set; }
    }


    public class OPTimesheet
    {
        public DateTime startDateTime { get; set; }
        public DateTime endDateTime { get; set; }
        /// <summary>
        /// Stored apart from the two DateTime values; nothing here derives it from them.
        /// </summary>
        public decimal seconds { get; set; }
        public List<string> operationIds { get; set; }
    }
}
