/*
 * Describes one BOM phase with its type, order position, owning bomId, labour time and the
 * operations inside it.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformPhase
    {
        public int id { get; set; }
        public string description { get; set; }
        public PlatformPhasetype phaseType { get; set; }
        public int order { get; set; }
        public int bomId { get; set; }
        public List<PlatformPhaseOperation> operations { get; set; }
        public long labourTimeInMillis { get; set; }
    }
}
