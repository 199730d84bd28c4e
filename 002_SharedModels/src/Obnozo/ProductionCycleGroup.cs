/*
 * Groups operations within a production cycle, with its own labour time, groupEqTime, multiplier,
 * viewOrder, and obligatory and deleted flags. Cycles, groups, operations and machines nest four
 * levels deep.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class ProductionCycleGroup
    {
        public int groupId { get; set; }
        public String groupName { get; set; }
        public decimal groupLaborTime { get; set; }
        public decimal groupEqTime { get; set; }
        public int groupMultiplier { get; set; }
        public int viewOrder { get; set; }
        public List<ProductionCycleOperation> productionCycleOperations { get; set; }
        public bool deleted { get; set; }
        public bool groupObligatory { get; set; }
    }
}
