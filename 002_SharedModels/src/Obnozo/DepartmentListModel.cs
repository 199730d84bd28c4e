using System;

namespace SharedModels.Obnozo
{
    /// <summary>
    /// Department entry with a string DepartmentID, an optional description and optional insert and
    /// update timestamps.
    /// </summary>
    public class DepartmentListModel
    {
        public string DepartmentID { get; set; }
        public string? Description { get; set; }
        public DateTime? InsertDate { get; set; }
        public DateTime? UpdateDate { get; set; }

    }
}
