/*
 * Plain data holders with no logic: a signing request, its result, and two wrappers holding a file
 * as a byte array before and after signing, with nothing here checking or linking them.
 */
namespace elbelia.form.ui32.ESign
{
    #region ESign İstek Sonuçları Stringifyer
    #region ReqSign
    public class ReqSign
    {
        public string sign_type { get; set; }
        public string cert_serial { get; set; }
        public string pin { get; set; }

        /// <summary>
        /// Content stays null until a caller sets it, and nothing here checks its length.
        /// </summary>
        public byte[] Content { get; set; }
        public string algo { get; set; }
    }

    #endregion ReqSign
    #region Result
    public class ReqSignResult
    {
        public byte[] data { get; set; }

        /// <summary>
        /// status_code and is_success are set separately, so neither is derived from the other
        /// here.
        /// </summary>
        public int status_code { get; set; }

        public bool is_success { get; set; }

        public string message { get; set; }

    }
    #endregion Result
    #region OIDModels
    public class ApiRequestModel
    {
        public byte[] pendingSignatureFile { get; set; }
    }
    #endregion
    #region OIDResponseModel

    public class ApiResonseModel
    {
        public byte[] signedFile { get; set; }

    }
    #endregion
    #endregion
}
