/*
 * Marks one permission as checked, and whether it is the home page.
 */
namespace SharedModels.Obnozo
{
    public class UserSelectedPermissions
    {
        public string permission { get; set; }
        public bool isChecked { get; set; }
        public bool isHomePage { get; set; }

    }
}
