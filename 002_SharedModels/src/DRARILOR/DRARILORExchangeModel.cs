/*
 * Base for exchange records: subclasses supply getIdentifier, and getCallbackID returns callbackId
 * when non-blank, otherwise that identifier.
 */
namespace SharedModels.DRARILOR
{
    public abstract class DRARILORExchangeModel : ICWMIdentifiable
    {
        public abstract string getIdentifier();

        public string callbackId { get; set; }

        public string getCallbackID()
        {
            if (!string.IsNullOrWhiteSpace(callbackId))
                return callbackId;
            return getIdentifier();
        }
    }
}
