/*
 * Sets a user's permissions; the list starts empty, so entries can be added directly.
 */
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class UserEditPermissions
    {
        public int userId { get; set; }
        public List<UserSelectedPermissions> permissions { get; set; } = new List<UserSelectedPermissions>();
    }
}
