/*
 * Carries an articleId together with a list of unit-of-measure conversion records. Each record
 * pairs umStart and umEnd with a decimal umMultiplier. The types hold data only.
 */
using System.Collections.Generic;

namespace SharedModels.Frontiera
{
    public class ConversionModel
    {
        public string articleId { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<ConversionRecordModel> conversions { get;set;}
    }

    public class ConversionRecordModel
    {
        public string umStart { get; set; }
        public string umEnd { get; set; }
        public decimal umMultiplier { get; set; }
    }
}
