/*
 * Equipment entry with an id, description and deleted flag, plus optional printed_pieces and
 * in_stock counts.
 */
namespace SharedModels.Obnozo
{
    public class Equipment
    {
        public int id { get; set; }
        public string description { get; set; }
        public int? printed_pieces { get; set; }
        public bool deleted { get; set; }
        public int? in_stock { get; set; }

    }
}
