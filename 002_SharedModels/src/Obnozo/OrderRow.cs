/*
 * One order row for a job: its sequence, its machine, and nullable duration, equipment and
 * unequipment amounts.
 */
namespace SharedModels.Obnozo
{
    public class OrderRow
    {
        public string orderNumber { get; set; }
        public string jobCode { get; set; }
        public int sequence { get; set; }
        public string machineId { get; set; }
        public decimal? duration { get; set; }
        public decimal? equipment { get; set; }
        public decimal? unequipment { get; set; }
    }

}
