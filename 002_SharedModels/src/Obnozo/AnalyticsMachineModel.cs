/*
 * Pairs an operationId with an integer conteggio, with no logic.
 */
namespace SharedModels.Obnozo
{
    public class AnalyticsMachineModel
    {
        public string operationId { get; set; }
        public int conteggio { get; set; }
        
    }
}
