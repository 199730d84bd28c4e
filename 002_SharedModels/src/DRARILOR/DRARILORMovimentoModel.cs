/*
 * Holds one recorded movement together with data copied from its articolo, lotto, commessa,
 * posizione, user and up to two list rows. The constructor calls reset. reset puts the strings it
 * lists at string.Empty, numbers at zero, dataOra at DateTime.MinValue and the optional dates at
 * null. Clone gives a shallow copy, and because every property is a string or a value type,
 * changing the copy's properties never changes the original.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORMovimentoModel
    {
        public string id { get; set; }
        /// <summary>
        /// long rather than int, so progressivo can exceed int.MaxValue (2,147,483,647); reset sets
        /// it to 0.
        /// </summary>
        public long progressivo { get; set; }
        public DateTime dataOra { get; set; }
        public string tipoMovimentoCodice { get; set; }
        public string tipoMovimentoDescrizione { get; set; }
        public string posizioneID { get; set; }
        public string udxID { get; set; }
        public string statoMaterialeCodice { get; set; }
        public string statoUDXCodice { get; set; }
        public string articoloID { get; set; }
        public string lottoID { get; set; }
        public string commessaID { get; set; }
        public DateTime? dataOraProduzione { get; set; }
        public DateTime? dataOraScadenza { get; set; }
        public string seriale { get; set; }
        public string refCustom1 { get; set; }
        public string refCustom2 { get; set; }
        public decimal quantita { get; set; }
        /// <summary>
        /// impegnoID and rigaListaID are plain strings; after reset an empty value means no link
        /// has been set.
        /// </summary>
        public string impegnoID { get; set; }
        public string rigaListaID { get; set; }
        public string causale { get; set; }
        public string utenteID { get; set; }
        public string codiceColloMovimento { get; set; }

        public string transazioneID { get; set; }

        public string parametri { get; set; }

        public string articoloCodice { get; set; }
        public string articoloCodiceAlt { get; set; }
        public string articoloDescrizione { get; set; }
        public string unitaMisuraCodice { get; set; }
        public string lottoCodice { get; set; }
        public string commessaCodice { get; set; }
        public string commessaDescrizione { get; set; }
        public string codiceCollo { get; set; }
        public string tipoUtilizzo { get; set; }
        public string posizioneCodice { get; set; }
        public string scaffalatura { get; set; }
        public int campata { get; set; }
        public int corsia { get; set; }
        public int livello { get; set; }
        public int profondita { get; set; }

        public string codiceUtente { get; set; }
        public string nomeCompletoUtente { get; set; }

        /// <summary>
        /// List data is flattened to strings and one int row number; nothing here looks it up from
        /// listaID.
        /// </summary>
        public string listaID { get; set; }
        public string listaNome { get; set; }
        public string listaTipoCodice { get; set; }
        public string listaNominativoIntestatarioTipo { get; set; }
        public string listaNominativoIntestatarioCodice { get; set; }
        public string listaNominativoIntestatarioRagSoc { get; set; }
        public string listaRifGestionale { get; set; }
        public int rigaListaNumero { get; set; }
        public string rigaListaRifGestionale { get; set; }

        /// <summary>
        /// The second list reference carries only a name and a row number, far fewer fields than
        /// the first.
        /// </summary>
        public string lista2Nome { get; set; }
        public int rigaLista2Numero { get; set; }

        public DRARILORMovimentoModel()
        {
            reset();
        }

        public void reset()
        {
            // The strings set here go to string.Empty rather than null, so they can be read
            // without null checks after construction or reset.
            id = string.Empty;
            progressivo = 0;
            // DateTime cannot be null, so DateTime.MinValue acts as the unset marker and a test
            // for a missing timestamp compares with it; the two optional dates use null instead.
            dataOra = DateTime.MinValue;
            tipoMovimentoCodice = string.Empty;
            tipoMovimentoDescrizione = string.Empty;
            posizioneID = string.Empty;
            udxID = string.Empty;
            statoMaterialeCodice = string.Empty;
            statoUDXCodice = string.Empty;
            articoloID = string.Empty;
            lottoID = string.Empty;
            commessaID = string.Empty;
            dataOraProduzione = null;
            dataOraScadenza = null;
            seriale = string.Empty;
            refCustom1 = string.Empty;
            refCustom2 = string.Empty;
            quantita = decimal.Zero;
            impegnoID = string.Empty;
            rigaListaID = string.Empty;
            causale = string.Empty;
            utenteID = string.Empty;
            transazioneID = string.Empty;
            codiceColloMovimento = string.Empty;
            articoloCodice = string.Empty;
            articoloCodiceAlt = string.Empty;
            articoloDescrizione = string.Empty;
            unitaMisuraCodice = string.Empty;
            lottoCodice = string.Empty;
            commessaCodice = string.Empty;
            commessaDescrizione = string.Empty;
            codiceCollo = string.Empty;
            tipoUtilizzo = string.Empty;
            posizioneCodice = string.Empty;
            scaffalatura = string.Empty;
            // Coordinates reset to 0, which a reader cannot tell apart from a genuine position at
            // 0.
            campata = 0;
            corsia = 0;
            livello = 0;
            profondita = 0;
            codiceUtente = string.Empty;
            nomeCompletoUtente = string.Empty;
            listaID = string.Empty;
            listaNome = string.Empty;
            listaTipoCodice = string.Empty;
            listaNominativoIntestatarioTipo = string.Empty;
            listaNominativoIntestatarioCodice = string.Empty;
            listaNominativoIntestatarioRagSoc = string.Empty;
            listaRifGestionale = string.Empty;
            // Row numbers for both lists reset to 0, the same as their int default.
            rigaListaNumero = 0;
            rigaListaRifGestionale = string.Empty;
            lista2Nome = string.Empty;
            rigaLista2Numero = 0;
        }

        /// <summary>
        /// MemberwiseClone copies each property value without running the constructor or reset.
        /// Strings are immutable and the rest are value types, so the clone can be edited without
        /// affecting the source instance.
        /// </summary>
        public DRARILORMovimentoModel Clone()
        {
            return (DRARILORMovimentoModel)MemberwiseClone();
        }
    }
}
