/*
 * Pairs a back-end URL and a front-end URL as strings, both initially null.
 */
namespace PlatformContainer.Models
{
    public class UrlCliente
    {
        public string backEndUrl { get; set; }
        public string frontEndUrl { get; set; }
    }
}
