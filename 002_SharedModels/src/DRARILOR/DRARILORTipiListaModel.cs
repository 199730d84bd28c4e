/*
 * Data contract for a list type, with its codes and descriptions, a child list type code and
 * several boolean options. The class applies none of these options itself; they are read by the
 * code that uses it. tipoListaFiglioCodice points to another list type by code only.
 */
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORTipiListaModel
    {
        [DataMember]
        public string codice { get; set; }

        [DataMember]
        public string descrizione { get; set; }

        [DataMember]
        public string descrizioneBreve { get; set; }

        [DataMember]
        public string tipoDocumento { get; set; }

        [DataMember]
        public bool automatica { get; set; }

        [DataMember]
        public bool eliminaMaterialeSuEvasione { get; set; }

        [DataMember]
        public string tipoListaFiglioCodice { get; set; }

        [DataMember]
        public string tipoNominativo { get; set; }

        [DataMember]
        public bool evadibileDaUtente { get; set; }

        [DataMember]
        public bool generaImpegniAutomaticamente { get; set; }

        [DataMember]
        public bool generaImpegniSenzaUDX { get; set; }

        [DataMember]
        public bool verificaArticoloPerConfermaOperazione { get; set; }
    }
}
