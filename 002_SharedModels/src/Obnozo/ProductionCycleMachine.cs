/*
 * Gives one machine's labour time, cycleMachineEqTime and multiplier for an operation in a cycle.
 * visible is nullable, so unset differs from false.
 */
using System;

namespace SharedModels.Obnozo
{
    public class ProductionCycleMachine
    {
        public int cycleMachineId { get; set; }
        public String machineId { get; set; }
        public decimal cycleMachineLaborTime { get; set; }
        public decimal cycleMachineEqTime { get; set; }
        public bool? visible { get; set; }
        public int cycleMachineMultiplier { get; set; }
    }
}
