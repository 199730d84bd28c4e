/*
 * Pairs an integer conteggio with a string ordine, with no logic.
 */
namespace SharedModels.Obnozo
{
    public class AnalyticsArticleModel
    {
         public int conteggio { get; set; }
         public string ordine { get; set; }

    }
}
