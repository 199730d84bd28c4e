/*
 * Operator interface settings keyed by id. It holds boolean switches for buttons, counters,
 * defectives, machine states, reasons, equipment and timing. It also holds a progress marker
 * scale, a progress bar type, a localization, the supported statuses and localized strings.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class InterfaceBundle
    {
        public string id { get; set; }
        public bool parallelJobs { get; set; }
        public bool buttonPause { get; set; }
        public bool buttonSuspend { get; set; }
        public bool buttonComplete { get; set; }
        public bool pieces { get; set; }
        public bool manualPieces { get; set; }
        public bool defectives { get; set; }
        public bool manualDefectives { get; set; }
        public bool machineStates { get; set; }
        public bool progressMarker { get; set; }
        public bool counter2 { get; set; }
        public bool manualCounter2 { get; set; }
        public bool defectCounter2 { get; set; }
        public bool manualDefectCounter2 { get; set; }
        public bool reasonsPieces { get; set; }
        public bool reasonsDefect { get; set; }
        public bool reasonsCounter2 { get; set; }
        
        /// <summary>
        /// A plain int with no range check here, starting at 0.
        /// </summary>
        public int progressMarkerScale { get; set; }
        public string progressBarType { get; set; }
        public string localization { get; set; }
        /// <summary>
        /// Both lists start null on a new instance.
        /// </summary>
        public List<MachineStatus> supportedStatuses { get; set; }
        public List<LocalizationString> localizationStrings { get; set; }

        /// <summary>
        /// Similar flags exist in MachineInterface under other names, such as manualPieces here
        /// versus piecesManual there, so mapping between the two must go name by name.
        /// </summary>
        public bool buttonEquipment { get; set; }
        public bool MachineTime { get; set; }
    }
}
