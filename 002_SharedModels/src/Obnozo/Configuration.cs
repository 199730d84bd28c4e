/*
 * One configuration entry with a key, label, string Value, Editable flag, a Type string and an
 * optional SelectList of choices.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class Configuration
    {
        public string Key { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Held as a string whatever Type says; nothing here parses it or checks it against
        /// SelectList.
        /// </summary>
        public string Value { get; set; }
        public bool Editable { get; set; }
        public string Type { get; set; }
        public List<GenericSelectList>? SelectList { get; set; }
    }
}
