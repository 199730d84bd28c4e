/*
 * Marks one time slot, with from and to as long values.
 */
namespace SharedModels.Obnozo
{
    public class TimeSlot
    {
        public long from { get; set; }
        public long to { get; set; }
    }
}
