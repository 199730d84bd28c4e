/*
 * Per-operation running, pause, suspended, equipment and unequip times. Each starts at zero rather
 * than null, so sums work without null checks unless one is later set to null.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OrderOperationExtras
    {
        public string operationId { get; set; }
        public string description { get; set; }
        public TimeSpan? oreRunning { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? orePausa { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreSuspended { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreEquipment { get; set; } = new TimeSpan(0, 0, 0);
        public TimeSpan? oreUnequip { get; set; } = new TimeSpan(0, 0, 0);
    }
}
