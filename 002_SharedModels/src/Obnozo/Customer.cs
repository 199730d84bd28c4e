/*
 * Customer record with contact person, address and VAT details, insert and update timestamps, and
 * a nullable customer flag.
 */
using System;

namespace SharedModels.Obnozo
{
    public class Customer
    {
        /// <summary>
        /// customerId is the string key, while id near the end is a separate Guid; the two are
        /// independent members.
        /// </summary>
        public string customerId { get; set; }  //letto da ERP
        public string? name { get; set; }        //nvarchar(50)
        public string? email { get; set; }       //nvarchar(50)
        public string? referenceName { get; set; }  //nvarchar(50)
        public string? referencePhone { get; set; }  //nvarchar(50)
        /// <summary>
        /// Non-nullable DateTime, so an unset value reads DateTime.MinValue, not null.
        /// </summary>
        public DateTime insertDate { get; set; }     //datetime
        public DateTime updateDate { get; set; }     //datetime
        public string? address { get; set; }         //nvarchar(50)
        public string? city { get; set; }            //nvarchar(50)
        public string? state { get; set; }           //nvarchar(50)
        public string? zipCode { get; set; }         //nvarchar(50)
        public string? country { get; set; }         //nvarchar(50)
        public string? vatNumber { get; set; }       //nvarchar(50)
        public Guid id { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public bool? customer { get; set; }
    }
}
