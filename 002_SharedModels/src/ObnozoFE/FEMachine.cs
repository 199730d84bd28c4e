/*
 * Gives one machine's live view: status, data and log times, power state, counts, alarm, operator,
 * energy readings, location, group, input and output positions and dashboard link. It also holds
 * ten custom fields, each a value and label pair. Counts start at zero, while energy readings and
 * timestamps are nullable.
 */
using SharedModels.Obnozo;
using System;

namespace SharedModels.ObnozoFE
{
    public class FEMachine
    {
        public string machineId { get; set; }
        public string label { get; set; }
        public string description { get; set; }
        public string currentStatus { get; set; }
        /// <summary>
        /// lastGoodData and lastLog are nullable longs rather than DateTime; lastGoodDataAlarm is a
        /// separate plain bool.
        /// </summary>
        public long? lastGoodData { get; set; }
        public bool lastGoodDataAlarm { get; set; }
        public long? lastLog { get; set; }
        public string powerStatus { get; set; }
        /// <summary>
        /// Both counts default to 0, so a machine with no production reports zero rather than null.
        /// </summary>
        public decimal pieces { get; set; } = 0;
        public decimal defectes { get; set; } = 0;
        public string departmentId { get; set; }
        public string LocationID { get; set; }
        public string MachineGroupID { get; set; }
        public string orderList { get; set; } //elenco codici ordine

        public bool isMaintenance { get; set; }

        /// <summary>
        /// Each of the ten custom fields is split into a Value and a Label property, paired by
        /// number.
        /// </summary>
        public string custField01Value { get; set; }
        public string custField01Label { get; set; }
        public string custField02Value { get; set; }
        public string custField02Label { get; set; }
        public string custField03Value { get; set; }
        public string custField03Label { get; set; }
        public string custField04Value { get; set; }
        public string custField04Label { get; set; }
        public string custField05Value { get; set; }
        public string custField05Label { get; set; }
        public string custField06Value { get; set; }
        public string custField06Label { get; set; }
        public string custField07Value { get; set; }
        public string custField07Label { get; set; }
        public string custField08Value { get; set; }
        public string custField08Label { get; set; }
        public string custField09Value { get; set; }
        public string custField09Label { get; set; }
        public string custField10Value { get; set; }
        public string custField10Label { get; set; }
        public string alarmCode { get; set; }
        public string alarmDescription { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword operator serve as the property name. The @ is not part
        /// of the name itself, so serialized it appears as operator.
        /// </summary>
        public string @operator { get; set; }
        public decimal? kwh { get; set; }

        public decimal? kwRealTime { get; set; }
        public string tabletIp { get; set; }
        public Guid? PosizioneIN_ID { get; set; }
        public string PosizioneIN_Codice { get; set; }
        public Guid? PosizioneOUT_ID { get; set; }
        public string PosizioneOUT_Codice { get; set; }
        public string umCode { get; set; }
        public Guid? dashboardID { get; set; }
        public String dashboardName { get; set; }

    }
}
