using System;

namespace SharedModels.Obnozo
{
    /// <summary>
    /// One calendar exception row: data, OraInizio and oraFine as full DateTime values, plus a
    /// giornoSettimana string.
    /// </summary>
    public class CalendarExceptionListModel
    {
        public int id { get; set; }
        public DateTime data { get; set; }
        public DateTime OraInizio { get; set; }
        public DateTime oraFine { get; set; }
        public string giornoSettimana { get; set; }

    }
}
