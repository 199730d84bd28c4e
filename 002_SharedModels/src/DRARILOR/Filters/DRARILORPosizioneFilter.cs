/*
 * Filter with four min/max integer ranges for position searches. The constructor creates every
 * range, so a filter built with new has no null limits, and each range starts at min 0, max 0.
 * Whether 0 means no limit is left to the code that applies the filter.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR.Filters {  
    [DataContract]
    public class DRARILORFilterLimit
    {
        [DataMember]
        public int min { get; set; }
        [DataMember]
        public int max { get; set; }
    }

    [DataContract]
    public class DRARILORPosizioneFilter
    {
        [DataMember]
        public DRARILORFilterLimit campate { get; set; }
        [DataMember]
        public DRARILORFilterLimit corsie { get; set; }
        [DataMember]
        public DRARILORFilterLimit livelli { get; set; }
        [DataMember]
        public DRARILORFilterLimit profondita { get; set; }

        public DRARILORPosizioneFilter()
        {
            this.campate = new DRARILORFilterLimit();
            this.corsie = new DRARILORFilterLimit();
            this.livelli = new DRARILORFilterLimit();
            this.profondita = new DRARILORFilterLimit();
        }
    }
}
