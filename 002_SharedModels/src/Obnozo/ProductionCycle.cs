/*
 * Defines a production cycle for an article as groups of operations. Deletion is a flag, and
 * isMaster may be null.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class ProductionCycle
    {
        public int prodCycleId { get; set; }
        public String prodCycleName { get; set; }
        public List<ProductionCycleGroup> productionCycleGroups { get; set; }
        public string articleId { get; set; }
        public bool deleted { get; set; }
        public bool? isMaster { get; set; }
    }
}
