/*
 * Describes one operation within a phase, linked back by componentPhaseId. It carries its note, a
 * list of PlatformField values, phase type, ordering, bomId and labour time.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformPhaseOperation
    {
        public int id { get; set; }
        public int componentPhaseId { get; set; }
        public string description { get; set; }
        public string note { get; set; }
        public List<PlatformField> fields { get; set; }
        public PlatformPhasetype phaseType { get; set; }
        public int order { get; set; }
        public int bomId { get; set; }
        public long labourTimeInMillis { get; set; }
    }
}
