/*
 * Reports material consumption for one article. The current batch carries total, used and residual
 * quantities, and each history entry carries total and real quantities per batch. Every nested
 * object repeats the article id, code and name, so each stays readable on its own.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.ObnozoFE
{
    public class LiveConsumption
    {
        public Guid? articleId { get; set; }
        public string articleCode { get; set; }
        public string articleName { get; set; }
        public CurrentLiveConsumption current { get; set; }
        /// <summary>
        /// history is not initialised, so it may be null.
        /// </summary>
        public List<HistoryLiveConsumption> history { get; set; }

    }

    public class CurrentLiveConsumption{ 
        public Guid? articleId { get; set; }
        public string articleCode { get; set; }
        public string articleName { get; set; }
        public string batch { get; set; }
        public decimal totalQty { get; set; }
        public decimal usedQty { get; set; }
        public decimal residualQty { get; set; }

    }
    public class HistoryLiveConsumption
    {
        public Guid? articleId { get; set; }
        public string articleCode { get; set; }
        public string articleName { get; set; }
        public string batch { get; set; }
        public decimal totalQty { get; set; }
        public decimal realQty { get; set; }

    }
}
