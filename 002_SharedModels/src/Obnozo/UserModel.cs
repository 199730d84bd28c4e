/*
 * Describes a user with both an int userId and a Guid id, plus names, role and a nullable insert
 * date.
 */
using System;

namespace SharedModels.Obnozo
{
    public class UserModel
    {
        public int userId { get; set; }
        public Guid id { get; set; }
        public string username { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string role { get; set; }
        public DateTime? insertDate { get; set; }
    }
}
