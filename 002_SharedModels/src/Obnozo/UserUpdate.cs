/*
 * Carries editable user profile fields; unlike the other user models, its properties are
 * PascalCase.
 */
namespace SharedModels.Obnozo
{
    public class UserUpdate
    {
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Role { get; set; }
        public string Email { get; set; }
    }
}
