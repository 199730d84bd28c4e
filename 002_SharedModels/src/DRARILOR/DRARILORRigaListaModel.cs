/*
 * Data contract for one list row. It carries references by id, four quantities, status flags and
 * copied list, article, lot and commessa details. The stato property works out a status word from
 * the flags and quantitaEvasa each time it is read. getIdentifier overrides the
 * DRARILORExchangeModel member and falls back to a composite key when id is blank.
 */
using System;
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR
{
    [DataContract]
    public class DRARILORRigaListaModel : DRARILORExchangeModel
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public int numero { get; set; }
        [DataMember]
        public string listaID { get; set; }
        [DataMember]
        public string codiceCollo { get; set; }
        [DataMember]
        public string articoloID { get; set; }
        [DataMember]
        public string lottoID { get; set; }
        [DataMember]
        public string commessaID { get; set; }
        [DataMember]
        public DateTime? dataOraProduzione { get; set; }
        [DataMember]
        public DateTime? dataOraScadenza { get; set; }
        [DataMember]
        public string seriale { get; set; }

        [DataMember]
        public string refCustom1 { get; set; }
        [DataMember]
        public string refCustom2 { get; set; }

        /// <summary>
        /// Four separate quantities are stored; only quantitaEvasa feeds the computed status.
        /// </summary>
        [DataMember]
        public decimal quantitaRichiesta { get; set; }
        [DataMember]
        public decimal quantitaConfermata { get; set; }
        [DataMember]
        public decimal quantitaPrelevata { get; set; }
        [DataMember]
        public decimal quantitaEvasa { get; set; }
        [DataMember]
        public string rifGestionale { get; set; }

        /// <summary>
        /// evasa and annullata are independent booleans. When both are true, CalcolaStato reports
        /// the annullata state, because it checks that flag first.
        /// </summary>
        [DataMember]
        public bool evasa { get; set; }

        [DataMember]
        public bool annullata { get; set; }

        [DataMember]
        public bool anomalia { get; set; }

        [DataMember]
        public string descrizioneAnomalia { get; set; }

        [DataMember]
        public string note { get; set; }

        [DataMember]
        public string tipoMateriale { get; set; }

        [DataMember]
        public bool inProduzione { get; set; }


        [DataMember]
        public string rigaListaRifID { get; set; }


        [DataMember]
        public string listaNome { get; set; }
        [DataMember]
        public DateTime? listaData { get; set; }

        [DataMember]
        public string articoloCodice { get; set; }
        [DataMember]
        public string articoloCodiceAlt { get; set; }

        [DataMember]
        public string articoloDescrizione { get; set; }

        [DataMember]
        public string unitaMisuraCodice { get; set; }

        [DataMember]
        public bool gestioneLotti { get; set; }
        [DataMember]
        public bool lottoObbligatorio { get; set; }


        [DataMember]
        public string lottoCodice { get; set; }
        [DataMember]
        public string commessaCodice { get; set; }
        [DataMember]
        public string commessaDescrizione { get; set; }

        /// <summary>
        /// Read-only and without DataMember, so it is not part of the data contract. It is
        /// recomputed from the current flags on every read.
        /// </summary>
        public string stato
        {
            get { return this.CalcolaStato(); }            
        }


        public override string getIdentifier()
        {
            // IsNullOrWhiteSpace treats null, empty and blank ids alike.
            if (!String.IsNullOrWhiteSpace(this.id))
                return this.id;
            // The fallback key joins list id and row number with a pipe: listaID "L1" and numero 3
            // give "L1|3", and a null listaID gives "|3".
            return String.Format("{0}|{1}", this.listaID, this.numero);
        }
        
        /// <summary>
        /// Checks run in priority order: annullata, then evasa, then any positive quantitaEvasa.
        /// For example, a row neither cancelled nor closed with quantitaEvasa 2.5 yields
        /// "ESECUZIONE"; with 0 or a negative amount it yields "PRONTO".
        /// </summary>
        private string CalcolaStato()
        {
            if(this.annullata)
                return "ANNULLATO";
            if(this.evasa)
                return "EVASO";
            if(this.quantitaEvasa > decimal.Zero)
                return "ESECUZIONE";
            return "PRONTO";                 
        }

    }
}
