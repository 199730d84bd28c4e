/*
 * Article master record: identifiers, type, name, unit, description, minimum quantity, production
 * cycle and equipment links, pieces per cycle, labour time, a lowStockEmail and ShelfLife.
 */
using System;

namespace SharedModels.Obnozo
{
    public class Article
    {
        /// <summary>
        /// id and guid are two separate Guid members, and nothing here keeps them equal. articleId
        /// is a third identifier, held as a string.
        /// </summary>
        public Guid id { get; set; }
        public string? articleId { get; set; }
        public string? type { get; set; }
        public int typeId { get; set; }
        public string name { get; set; }
        public string? unitMesure { get; set; }
        public string? description { get; set; }
        public decimal? qtyMin { get; set; }
        public int? prodCycleId { get; set; }
        public int? equipmentId { get; set; }
        public int? piecesPerCycle { get; set; }
        public decimal? labourTime { get; set; }
        /// <summary>
        /// An int, not a collection, so it carries no attachment data itself.
        /// </summary>
        public int attachments { get; set; }
        public string? nameDescription { get; set; }
        public Guid guid { get; set; }
        public string? lowStockEmail {  get; set; }
        public int? ShelfLife { get; set; }
    }
}
