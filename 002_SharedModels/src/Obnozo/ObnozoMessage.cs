/*
 * One message with a source, text, type and send date, plus a nullable read flag that can be true,
 * false or unset.
 */
using System;

namespace SharedModels.Obnozo
{
    public class ObnozoMessage
    {
        public int id { get; set; }
        public string source { get; set; }
        public string message { get; set; }
        public string type { get; set; }
        public DateTime sendDate { get; set; }
        public bool? isRead { get; set; }

    }
}
