/*
 * Holds a machine identifier and its display label, both plain strings.
 */
namespace SharedModels.Frontiera
{
    public class FrontieraMachine
    {
        public string machineId { get; set; }
        public string machineLabel { get; set; }
    }
}
