/*
 * Carries a version string and download URI; both start null until assigned.
 */
namespace PlatformContainer.Models
{
    public class CheckUpdateResponse
    {
        public string version { get; set; } = null!;
        public string downloadUri { get; set; } = null!;
    }
}
