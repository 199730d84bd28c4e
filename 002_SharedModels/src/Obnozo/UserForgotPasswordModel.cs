/*
 * Carries a password reset: username, confirmation code and the new password entered twice.
 */
namespace SharedModels.Obnozo
{
    public class UserForgotPasswordModel
    {
        public string username { get; set; }
        public string confirmationCode { get; set; }
        public string newPassword { get; set; }
        public string confirmPassword { get; set; }
    }
}
