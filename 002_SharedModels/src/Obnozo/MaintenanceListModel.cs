/*
 * Extends Machine with maintenance and log timestamps and two read-only strings that render the
 * maintenance start and end times.
 */
using SharedModels;
using System;

namespace SharedModels.Obnozo
{
    public class MaintenanceListModel : Machine
    {
        public DateTime? lastGoodData { get; set; }
        public DateTime? lastLog { get; set; }
        public int maintenanceId { get; set; }
        public DateTime? maintenanceStart { get; set; }
        /// <summary>
        /// Recomputed on each read. It is null when maintenanceStart is null; otherwise it uses
        /// day-month-year with dashes and 24-hour hours:minutes, in the current culture because no
        /// provider is passed.
        /// </summary>
        public string maintenanceStart_String { get => maintenanceStart?.ToString("dd-MM-yyyy HH:mm"); }
        public DateTime? maintenanceEnd { get; set; }
        public string maintenanceEnd_String { get => maintenanceEnd?.ToString("dd-MM-yyyy HH:mm"); }
        public string mainteinanceDescription { get; set; }
    }
}
