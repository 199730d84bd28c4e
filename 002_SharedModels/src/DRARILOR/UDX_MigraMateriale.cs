/*
 * Data contract that names a source and a target by Guid, Origine and Destinazione.
 */
using System;
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class UDX_MigraMateriale
    {
        [DataMember]
        public Guid Origine { get; set; }
        [DataMember]
        public Guid Destinazione { get; set; }
    }
}
