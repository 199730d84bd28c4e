/*
 * Defines two data holders. The list record derives from the exchange base class and overrides
 * getIdentifier. It carries its own fields, copied reference fields for related records such as
 * intestazione, destinazione and assigned or executing users, and row counters. Its getIdentifier
 * override is the only logic in the file. The search record pairs a Guid with a name.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORListaModel : DRARILORExchangeModel
    {
        public string id { get; set; }
        public string tipiListeCodice { get; set; }
        public string tipiListeDescrizione { get; set; }
        public string statiListeCodice { get; set; }
        public string statiListeDescrizione { get; set; }
        public string nome { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null, unlike the
        /// nullable timestamps that follow.
        /// </summary>
        public DateTime dataOra { get; set; }
        public bool urgente { get; set; }
        public int priorita { get; set; }
        public string numeroDocumento { get; set; }
        public DateTime? dataOraConsegna { get; set; }
        public DateTime? dataOraDocumento { get; set; }
        public DateTime? dataOraCreazione { get; set; }
        public DateTime? dataOraEsecuzione { get; set; }
        public DateTime? dataOraEvasione { get; set; }
        public string nominativiIntestazioneID { get; set; }
        public string nominativiIntestazioneRagioneSociale { get; set; }
        public string indirizziDestinazioneID { get; set; }
        public string indirizziDestinazioneRagioneSociale { get; set; }
        public string rifGestionale { get; set; }
        public string utentiAssegnazioneID { get; set; }
        public string utentiAssegnazioneNomeCompleto { get; set; }
        public string utentiEsecuzioneID { get; set; }
        public string utentiEsecuzioneNomeCompleto { get; set; }
        public string destinazioneID { get; set; }
        public string destinazioneTipo { get; set; }
        public string destinazioneDescrizione { get; set; }
        public string note { get; set; }
        public string noteStampa { get; set; }

        public string listaRifID { get; set; }
        public string listaRifNome { get; set; }
        public DateTime? listaRifDataOra { get; set; }

        public bool gestibile { get; set; }

        /// <summary>
        /// Four independent counters with no relation enforced here; each starts at 0 on a new
        /// instance.
        /// </summary>
        public int numRigheTotali { get; set; }
        public int numRighePrelevate { get; set; }
        public int numRigheEvase { get; set; }
        public int numRigheAnnullate { get; set; }

        public override string getIdentifier()
        {
            // Whitespace-only ids count as missing: an id of "  " falls through and nome is
            // returned, which may itself be null.
            if (!string.IsNullOrWhiteSpace(id))
                return id;
            return nome;
        }
    }

    public class DRARILORListaSearchModel
    {
        /// <summary>
        /// Guid here, while the list record keeps id as a string, so moving between the two needs
        /// parsing or formatting.
        /// </summary>
        public Guid id { get; set; }
        public string nome { get; set; }
    }
}
