/*
 * Names a group and holds its list of Configuration entries.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class ConfigurationGroup
    {
        public string groupName { get; set; }
        public List<Configuration> configurations { get; set; }
    }
}
