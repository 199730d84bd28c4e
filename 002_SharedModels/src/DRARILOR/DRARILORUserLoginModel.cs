/*
 * Login payload of username, password and pin as plain strings.
 */
namespace SharedModels.DRARILOR
{
    public class DRARILORUserLoginModel
    {
        public string username { get; set; }
        public string password { get; set; }
        public string pin { get; set; }
    }
}
