/*
 * A machine data reading: status, alarm, counters for pieces, second pieces and defects, last good
 * data time, power status, energy values and named extra values.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class MachineData
    {
        public string status { get; set; }
        public string alarmCode { get; set; }
        public string alarmDescription { get; set; }
        /// <summary>
        /// All counters are nullable, so an absent reading stays null instead of 0, unlike
        /// Machine.pieces and Machine.defectes.
        /// </summary>
        public decimal? pieces { get; set; }
        public decimal? pieces2 { get; set; }
        public decimal? defectes { get; set; }
        public long? lastGoodData { get; set; }
        public string powerStatus { get; set; }
        public decimal? kwh { get; set; }
        public decimal? kwRealTime { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<ExtraValues> extras { get; set; }
    }
}
