/*
 * Models a component node of a BOM tree. Each node carries its phases and nests child PlatformBOM
 * nodes in dependencies, so walking the tree needs recursion.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class PlatformBOM
    {
        public int componentId { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string type { get; set; }
        public int bomId { get; set; }
        public List<PlatformPhase> phases { get; set; }
        public List<PlatformBOM> dependencies { get; set; }
        public decimal quantity { get; set; }
    }
}
