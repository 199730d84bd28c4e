/*
 * Accumulates time totals per operation, one per state. Each total starts at zero rather than
 * null, so it can be summed without null checks unless a caller assigns null.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OrderOperationHours
    {
        public string operationId { get; set; }
        public TimeSpan? oreRunning { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? orePausa { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreSuspended { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreEquipment { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreUnequip { get; set; } = new TimeSpan(0, 0, 0);


    }
}
