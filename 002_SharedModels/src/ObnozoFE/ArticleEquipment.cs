/*
 * Identifies one equipment item by int id and description.
 */
using SharedModels.Obnozo;

namespace SharedModels.ObnozoFE
{
    public class ArticleEquipment
    {
        public int id { get; set; }
        public string description { get; set; }
    }
}
