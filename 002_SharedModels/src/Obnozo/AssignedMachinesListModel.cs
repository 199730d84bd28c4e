/*
 * Pairs a machine identifier with a flag saying whether it is assigned.
 */
namespace SharedModels.Obnozo
{
    public class AssignedMachinesListModel
    {
        public string machineId { get; set; }
        public bool assigned { get; set; }
    }
}
