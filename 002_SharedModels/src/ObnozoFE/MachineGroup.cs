/*
 * Describes a machine group with groupLogin and deleted flags and nullable insert and update
 * dates.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class MachineGroup
    {
        public string machineGroupID { get; set; }
        public string description { get; set; }
        public bool groupLogin { get; set; }
        public DateTime? insertDate { get; set; }
        public DateTime? updateDate { get; set; }
        public bool deleted { get; set; }

    }
}
