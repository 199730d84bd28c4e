/*
 * Base for result objects carrying an error value and an optional message; a result counts as
 * successful only when error equals DRARILORError.OK.
 */
namespace SharedModels.DRARILOR
{
    public abstract class DRARILORResultBase
    {
        public DRARILORError error { get; set; }
        public string message { get; set; }

        /// <summary>
        /// isOk and isNotOk are exact opposites; both compare error with DRARILORError.OK.
        /// </summary>
        public bool isOk()
        {
            return error == DRARILORError.OK;
        }

        public bool isNotOk()
        {
            return error != DRARILORError.OK;
        }

        public override string ToString()
        {
            // A null, empty or whitespace message is dropped and only error.ToString() is
            // returned; otherwise the two are joined as "error - message".
            if (!string.IsNullOrWhiteSpace(message))
                return string.Format("{0} - {1}", error, message);
            return error.ToString();
        }
    }
}
