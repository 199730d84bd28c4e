/*
 * Aggregated work, pause and alarm time per year and month, operator, machine and operation,
 * together with OEE pause and availability figures.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OrderMachineHours
    {
        public string anno { get; set; }
        public string mese { get; set; }
        public string annoMese { get; set; }
        public int conteggio { get; set; }
        public string operatorId { get; set; }
        public string machineId { get; set; }
        /// <summary>
        /// The ticks value, TimeSpan, text, start and end in each group are independent properties,
        /// and nothing here converts one into another. If the ticks follow TimeSpan's
        /// 100-nanosecond unit, 36,000,000,000 ticks equal one hour.
        /// </summary>
        public long? ticksOreLavoro { get; set; }
        public TimeSpan? oreLavoro { get; set; }
        public string oreLavoro_String { get; set; }
        public DateTime? oreLavoro_Inizio { get; set; }
        public DateTime? oreLavoro_Fine { get; set; }
        public long? ticksOrePausa { get; set; }
        public TimeSpan? orePausa { get; set; }
        public string orePausa_String { get; set; }
        public DateTime? orePausa_Inizio { get; set; }
        public DateTime? orePausa_Fine { get; set; }
        public long? ticksOreAllarme { get; set; }
        public TimeSpan? oreAllarme { get; set; }
        public string oreAllarme_String { get; set; }
        public DateTime? oreAllarme_Inizio { get; set; }
        public DateTime? oreAllarme_Fine { get; set; }
        public string operationId { get; set; }
        public string operationName { get; set; }
        public TimeSpan? orePausaOEE { get; set; }
        public string orePausaOEE_String { get; set; }
        public TimeSpan? oreDispoOEE { get; set; }
        public string oreDispoOEE_String { get; set; }
    }
}
