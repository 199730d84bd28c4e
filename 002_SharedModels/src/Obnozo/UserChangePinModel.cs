/*
 * Carries a PIN change for a user identified by an int userId.
 */
namespace SharedModels.Obnozo
{
    public class UserChangePinModel
    {
        public int userId { get; set; }
        public string username { get; set; }
        public string pin { get; set; }
    }
}
