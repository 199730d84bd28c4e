/*
 * Identifies one machine by string id with a display label.
 */
namespace SharedModels.Obnozo
{
    public class PlatformPhasetypeMachinesMachine
    {
        public string machineId { get; set; }
        public string label { get; set; }
    }
}
