/*
 * Data contract for one reference line keyed by a Guid ReferenceID, with a lot code, two custom
 * reference strings and a decimal quantity.
 */
using System;
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class CWVUDXReferenceSplit
    {
        [DataMember]
        public Guid ReferenceID { get; set; }
        [DataMember]
        public string CodiceLotto { get; set; }
        [DataMember]
        public string RefCustom_1 { get; set; }
        [DataMember]
        public string RefCustom_2 { get; set; }
        [DataMember]
        public decimal Qty { get; set; }
    }
}
