/*
 * Holds the full editable record of one article: identity, units, quantities, production cycle and
 * equipment, custom fields, textile data, stock and pricing settings, attachments and supported
 * machines. Every numeric setting is nullable, so absent values stay null instead of becoming
 * zero. purchasable is the only non-nullable bool.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SharedModels.ObnozoFE
{
    public class ArticleFull
    {
        /// <summary>
        /// Two identifiers: a Guid id and a string articleId, which other models such as
        /// SchedulationOrdersListModel also carry as a string.
        /// </summary>
        public Guid id { get; set; }
        public string articleId { get; set; }
        public string type { get; set; }
        public String name { get; set; }
        public string unitMesure { get; set; }
        public string description { get; set; }
        public decimal? qtyMin { get; set; }
        public int? prodCycleId { get; set; }
        public int? equipmentId { get; set; }
        public int? piecesPerCycle { get; set; }
        public decimal? labourTime { get; set; }

        public List<AttachmentsListModel> attachments { get; set; }

        /// <summary>
        /// custField01 to custField10 are split into two blocks of five but form one sequence of
        /// ten free-text fields.
        /// </summary>
        public string custField01 { get; set; }
        public string custField02 { get; set; }
        public string custField03 { get; set; }
        public string custField04 { get; set; }
        public string custField05 { get; set; }

        public string cycleName { get; set; }
        public string equipmentName { get; set; }
        public int? typeId { get; set; }
        public bool purchasable { get; set; }

        public string custField06 { get; set; }
        public string custField07 { get; set; }
        public string custField08 { get; set; }
        public string custField09 { get; set; }
        public string custField10 { get; set; }

        public string umCode { get; set; }
        public string umCodeMachine { get; set; }
        public decimal? umMultiplier { get; set; }
        public string textileChain { get; set; }

        public string textileColor { get; set; }

        public decimal? textileIncrease { get; set; }

        public String familyCode { get; set; }

        public int? textileTotalThreads { get; set; }

        public int? textileSessionThreads { get; set; }

        public String lowStockEmail { get; set; }

        public String textileYarnCount { get; set; }

        public List<String> supportedMachines { get; set; }

        public decimal? standardPrice { get; set; }

        /// <summary>
        /// Nullable, unlike purchasable, so an unset value stays distinct from false.
        /// </summary>
        public bool? productionBatch { get; set; }

        public int? ShelfLife { get; set; }

    }
}
