/*
 * Summary row carrying an articoloID Guid, display codes and three decimal quantities; with no
 * constructor logic its strings start null and its quantities at zero.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORGiacenzaRiepilogoModel
    {
        public Guid articoloID { get; set; }
        public string articoloCodice { get; set; }
        public string articoloDescrizione { get; set; }
        public string unitaMisuraCodice { get; set; }
        public decimal quantita { get; set; }
        public decimal quantitaImpegnata { get; set; }
        public decimal quantitaDisponibile { get; set; }
    }
}
