/*
 * Custom field values and labels for one machine, ten of each, kept as separate CustField and
 * CustFieldLabel members.
 */
namespace SharedModels.Obnozo
{
    public class MachineFields
    {
        public string machineId { get; set; }
        /// <summary>
        /// Each CustFieldNN pairs by number with CustFieldNNLabel below. Machine stores the same
        /// pairs as custFieldNNValue and custFieldNNLabel, and Machine.additionalInfo shows a pair
        /// only when its label is non-empty.
        /// </summary>
        public string? CustField01 { get; set; }
        public string? CustField02 { get; set; }
        public string? CustField03 { get; set; }
        public string? CustField04 { get; set; }
        public string? CustField05 { get; set; }
        public string? CustField06 { get; set; }
        public string? CustField07 { get; set; }
        public string? CustField08 { get; set; }
        public string? CustField09 { get; set; }
        public string? CustField10 { get; set; }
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
