/*
 * Same shape as ConversionRecordModel under other names: two unit codes and a decimal
 * umMultiplier.
 */
namespace SharedModels.Obnozo
{
    public class UMConv
    {
        public string umCode1 { get; set; }
        public string umCode2 { get; set; }
        public decimal umMultiplier { get; set; }
    }
}
