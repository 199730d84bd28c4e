/*
 * Data contract for one UDX record. It flattens the record's position, its state, type and
 * material-state codes with their descriptions, a package code, two weights and a creation time
 * into one serializable object. Every property is marked DataMember, so all of them are part of
 * the contract.
 */
using System;
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class CWMUDXModel
    {
        [DataMember]
        public string id { get; set; }

        // POSIZIONE
        [DataMember]
        public string posizioneID { get; set; }

        // STATO UDX
        [DataMember]
        public string statoUDXCodice { get; set; }
        [DataMember]
        public string statoUDXDescrizione { get; set; }

        // TIPO UDX
        [DataMember]
        public string tipoUDXCodice { get; set; }
        [DataMember]
        public string tipoUDXDescrizione { get; set; }

        // STATO MATERIALE
        [DataMember]
        public string statoMaterialeCodice { get; set; }
        [DataMember]
        public string statoMaterialeDescrizione { get; set; }


        [DataMember]
        public String codiceCollo { get; set; }

        /// <summary>
        /// Both weights are non-nullable Decimal, so an absent value reads as 0 rather than null.
        /// </summary>
        [DataMember]
        public Decimal pesoLordo { get; set; }
        [DataMember]
        public Decimal pesoNetto { get; set; }
        [DataMember]
        public String tipoUtilizzo { get; set; }
        [DataMember]
        public String note { get; set; }
        [DataMember]
        public DateTime dataOraCreazione { get; set; }

        [DataMember]
        public String posizioneCodice { get; set; }
        /// <summary>
        /// scaffalatura, campata, corsia, livello and profondita sit beside posizioneCodice and
        /// posizioneID. Nothing here keeps them consistent with those two, and the int parts
        /// default to 0.
        /// </summary>
        [DataMember]
        public String scaffalatura { get; set; }
        [DataMember]
        public int campata { get; set; }
        [DataMember]
        public int corsia { get; set; }
        [DataMember]
        public int livello { get; set; }
        [DataMember]
        public int profondita { get; set; }

        [DataMember]
        public Boolean bloccata { get; set; }
    }
}
