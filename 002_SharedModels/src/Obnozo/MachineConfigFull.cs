/*
 * Full machine configuration: network endpoint, protocol, status, configuration text, log times,
 * department, two units of measure with short forms, energy meter endpoint, alarm email and
 * dashboard link.
 */
using System;

namespace SharedModels.Obnozo
{
    public class MachineConfigFull
    {
        public string id { get; set; }
        public string label { get; set; }
        public string description { get; set; }
        public string ipAddress { get; set; }
        public int? port { get; set; }
        public string protocol { get; set; }
        public string currentStatus { get; set; }
        /// <summary>
        /// A string here, unlike the dynamic configuration in IEdge.MachineConfig.
        /// </summary>
        public string? configuration { get; set; }
        public DateTime? lastLog { get; set; }
        public DateTime? lastGoodData { get; set; }
        public string? departmentId { get; set; }
        public string? departmentDescription { get; set; }
        public string UnMis1 { get; set; }
        public string UnMis2 { get; set; }
        public string UnMis1Short { get; set; }
        public string UnMis2Short { get; set; }
        public string energyMeter_Ip { get; set; }
        /// <summary>
        /// Nullable here, while IEdge.MachineConfig holds port and energyMeterPort as plain ints
        /// that read 0 when unset.
        /// </summary>
        public int? energyMeter_Port { get; set; }
        public string? energyMeter_Model { get; set; }
        public string alarmEmail { get; set; }
        public Guid? dashboardId { get; set; }
    }
}
