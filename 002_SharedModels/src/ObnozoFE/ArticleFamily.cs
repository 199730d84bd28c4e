/*
 * Describes an article family whose selectedEquipments is a single string, kept beside a typed
 * list of ArticleEquipment.
 */
using System.Collections.Generic;

namespace SharedModels.ObnozoFE
{
    public class ArticleFamily
    {
        public string code { get; set; }
        public string description { get; set; }
        public string selectedEquipments { get; set; }

        public List<ArticleEquipment> equipments { get; set; }
    }
}
