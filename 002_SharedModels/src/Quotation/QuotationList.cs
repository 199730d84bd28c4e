/*
 * A quotation header with customer, terms, status, totals and an integer attachments value. It
 * holds QuotationRow lines, and each line may carry QuotationExtraVoice entries. The types only
 * hold data; no total, discount or row sum is computed here.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Quotation
{
    public class QuotationList
    {
        /// <summary>
        /// Starts rows as an empty list so rows can be added right after construction. ExtraVoices
        /// on each QuotationRow gets no such start and is null until assigned.
        /// </summary>
        public QuotationList()
        {
            this.rows = new List<QuotationRow>();
        }
        public int id { get; set; }
        public string code { get; set; }
        public DateTime date { get; set; }
        public Guid customerId { get; set; }
        public string customerCode { get; set; }
        public string customerName { get; set; }
        public string customerReferent { get; set; }
        public string description { get; set; }
        public string techNotes { get; set; }
        public string referent { get; set; }
        public string referentUser { get; set; }
        public int statusId { get; set; }
        /// <summary>
        /// total, rowTotal and discount are independent decimals; changing rows or row totals does
        /// not update them.
        /// </summary>
        public decimal total { get; set; }
        public decimal rowTotal { get; set; }
        public decimal discount { get; set; }
        public string subStatus { get; set; }
        /// <summary>
        /// deletable and readOnly are separate flags, and nothing here stops both from being true.
        /// </summary>
        public bool deletable { get; set; }
        public bool readOnly { get; set; }
        public string delivery { get; set; }
        public string payment { get; set; }
        public string transport { get; set; }
        public string packaging { get; set; }
        public string validity { get; set; }
        public string insertUser { get; set; }
        public int attachments { get; set; }
        /// <summary>
        /// Nullable, unlike the non-nullable typeId on Article.
        /// </summary>
        public int? typeId { get; set; }
        public List<QuotationRow> rows { get; set; }
    }

    public class QuotationRow
    {
        public int rowId { get; set; }
        public int number { get; set; }
        public int? componentId { get; set; }
        public string productCode { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Every price and quantity on a row is nullable, so an unset value is null rather than 0.
        /// manualPrice and extraPrice sit beside price with no rule here on which one applies.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public decimal? manualPrice { get; set; }
        public decimal? extraPrice { get; set; }
        public decimal? total { get; set; }
        public bool? isNewProduct { get; set; }
        public decimal? extraQuantity { get; set; }
        public List<QuotationExtraVoice> ExtraVoices { get; set; }
    }

    public class QuotationExtraVoice
    {
        public int QuotationExtraVoiceID { get; set; }
        /// <summary>
        /// Nullable, so an extra voice need not point to a row.
        /// </summary>
        public int? QuotationRowID { get; set; }
        public string Description { get; set; }  //nvarchar(max)
        public decimal? Price { get; set; }         //decimal(10,2)
    }
}
