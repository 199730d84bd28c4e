/*
 * Lightweight posizione view with a Guid ID and three strings, using PascalCase names unlike its
 * sibling models.
 */
using System;

namespace SharedModels.DRARILOR
{
    public class DRARILORPosizioniSimple
    {
        public Guid ID { get; set; }
        public string TipoPosizione { get; set; }
        public string Codice { get; set; }

        public string Utilizzo { get; set; }
    }
}
