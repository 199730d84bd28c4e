/*
 * Groups a username, frontend and backend tokens and permission strings; every property starts
 * null.
 */
using System.Collections.Generic;

namespace PlatformContainer.Models
{
    public class OperatoreAccesso
    {
        public string Username { get; set; }
        public string FrontendToken { get; set; }
        public string BackendToken { get; set; }
        public List<string> Permissions { get; set; }
    }
}
