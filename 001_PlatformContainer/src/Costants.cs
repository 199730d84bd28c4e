/*
 * Holds the preference key names passed to Preferences, such as the multi-operator flag that
 * AppShell reads, plus default URLs for the portal, the API and the customer search. Changing a
 * key string leaves values already stored under the old name unread.
 */
namespace PlatformContainer
{
    internal class Costants
    {
        public Costants() { }

        public static string urlApiKey = "urlApi";
        public static string urlPlatformKey = "urlPlatform";
        public static string multiOperatoreKey = "multiOperatore";
        public static string timeoutAutomaticoKey = "automaticTimeout";
        public static string riduciIconaKey = "riduciIcona";
        public static string urlCercaClienteKey = "urlCercaCliente";
        public static string defaultUrl = "https://dev.portale-demo.example";
        public static string defaultApiUrl = "https://dev-api.servizi-demo.example";
        public static string defaultUrlCercaCliente = "https://manager.customer-portal.example";
    }
}
