/*
 * Describes one operation of a cycle group: its times, multiplier, obligatory flag and the
 * machines that can run it. It also holds optional scheduling links: sequence, group name,
 * dashboard id, the platform operation and component it maps to, and a scheduled operator.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class ProductionCycleOperation
    {
        public int operationId { get; set; }
        public String operationName { get; set; }
        public decimal operationLaborTime { get; set; }

        public decimal operationEqTime { get; set; }
        public int operationMultiplier { get; set; }
        public bool operationObligatory { get; set; }
        public List<ProductionCycleMachine> productionCycleMachines { get; set; }
        public bool? operationVisible { get; set; }
        public int? sequence { get; set; }
        public String groupName { get; set; }
        public Guid? dashboardId { get; set; }
        public String PlatformOperationId { get; set; }
        public String PlatformComponentCode { get; set; }
        public String PlatformComponentDescription { get; set; }
        public String scheduledOperator { get; set; }
    }
}
