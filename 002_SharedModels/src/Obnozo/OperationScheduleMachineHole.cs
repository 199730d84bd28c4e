/*
 * Marks an interval on one machine from From to To, with no check that To follows From.
 */
using System;

namespace SharedModels.Obnozo
{
    public class OperationScheduleMachineHole
    {
        public string machineId { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
