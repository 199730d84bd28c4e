/*
 * Carries a password change request: user identity, the old password and the new one entered twice
 * for confirmation.
 */
namespace SharedModels.Obnozo
{
    public class UserChangePassword
    {
        public string userId { get; set; }
        public string username { get; set; }
        public string awsName { get; set; }
        public string awsFamilyName { get; set; }
        public string oldPassword { get; set; }
        public string password { get; set; }
        public string confirmPassword { get; set; }
    }
}
