/*
 * A dashboard entry with an optional Guid id and a name.
 */
using System;

namespace SharedModels.Obnozo
{
    public class MachineDashboardListModel
    {
        public Guid? id { get; set; }
        public string name { get; set; }
    }
}
