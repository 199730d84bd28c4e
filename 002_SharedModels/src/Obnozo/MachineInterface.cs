/*
 * Per-machine interface settings: which buttons, counters and panels are shown, and an optional
 * dashboard. It also holds a label for the operation list, six operation queue fields, eight
 * current operation fields and ten custom field labels.
 */
using System;

namespace SharedModels.Obnozo
{
    public class MachineInterface
    {
        /// <summary>
        /// Keyed by machineId. Every bool flag starts false on a new instance, so each feature is
        /// off until set.
        /// </summary>
        public string machineId { get; set; }
        public bool progressMarker { get; set; }
        public bool parallelJobs { get; set; }
        public bool buttonPause{ get; set; }
        public bool buttonSuspend{ get; set; }
        public bool buttonComplete { get; set; }
        public bool pieces { get; set; }
        /// <summary>
        /// Names differ from InterfaceBundle: piecesManual and defectivesManual here, manualPieces
        /// and manualDefectives there, and secondCounter here rather than counter2.
        /// </summary>
        public bool piecesManual { get; set; }
        public bool defectives { get; set; }
        public bool defectivesManual { get; set; }
        public bool machineState { get; set; }
        public bool secondCounter { get; set; }
        public bool secondManual { get; set; }
        public Guid? dashboardId { get; set; }
        public bool buttonOperators { get; set; }
        public string? operationListLabel { get; set; }
        public bool additionalTimers { get;set; }
        public bool progressBarVisible { get; set; }
        /// <summary>
        /// Queue fields run from 1 to 6 and current operation fields from 1 to 8. Each is an
        /// optional string, and nothing here checks what it names.
        /// </summary>
        public string? operationQueueField1 { get; set; }
        public string? operationQueueField2 { get; set; }
        public string? operationQueueField3 { get; set; }
        public string? operationQueueField4 { get; set; }
        public string? operationQueueField5 { get; set; }
        public string? operationQueueField6 { get; set; }
        public string? currentOperationField1 { get; set; }
        public string? currentOperationField2 { get; set; }
        public string? currentOperationField3 { get; set; }
        public string? currentOperationField4 { get; set; }
        public string? currentOperationField5 { get; set; }
        public string? currentOperationField6 { get; set; }
        public string? currentOperationField7 { get; set; }
        public string? currentOperationField8 { get; set; }
        /// <summary>
        /// This class holds only the labels; MachineFields and Machine hold label and value pairs
        /// under similar names.
        /// </summary>
        public string? CustField01Label { get; set; }
        public string? CustField02Label { get; set; }
        public string? CustField03Label { get; set; }
        public string? CustField04Label { get; set; }
        public string? CustField05Label { get; set; }
        public string? CustField06Label { get; set; }
        public string? CustField07Label { get; set; }
        public string? CustField08Label { get; set; }
        public string? CustField09Label { get; set; }
        public string? CustField10Label { get; set; }
    }
}
