/*
 * Carries a terminalId and pin pair as two plain string properties.
 */
namespace SharedModels.DRARILOR
{
    public class CWMPINLoginModel
    {
        public string terminalId { get; set; }
        public string pin { get; set; }
    }
}
