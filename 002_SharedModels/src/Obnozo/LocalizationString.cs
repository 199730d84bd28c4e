/*
 * One localized label: a name, the localization it belongs to, and the label text.
 */
namespace SharedModels.Obnozo
{
    public class LocalizationString
    {
        public string name { get; set; }        //nvarchar(100)
        public string localization { get; set; }    //nvarchar(100)
        public string label { get; set; }           //nvarchar(100)
    }
}
