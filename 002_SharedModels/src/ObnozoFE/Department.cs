/*
 * Describes a department; deleted, the insert and update dates and order are nullable, so a
 * department may lack any of them.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class Department
    {
        public string departmentId { get; set; }
        public string description { get; set; }
        public bool? deleted { get; set; }
        public DateTime? insertDate { get; set; }
        public DateTime? updateDate { get; set; }
        public string depType { get; set; }
        public int? order { get; set; }
    }
}
