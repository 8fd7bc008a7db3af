// Stand-in for the outside e-signature SDK (not the real SDK): algorithm names.
using tr.gov.tubitak.uekae.esya.api.crypto;

namespace tr.gov.tubitak.uekae.esya.api.common
{
    /// <summary>
    /// Algorithm names, as BouncyCastle knows them.
    /// </summary>
    public static class Algorithms
    {
        public const string DIGEST_SHA1 = "SHA-1";
        public const string DIGEST_SHA256 = "SHA-256";
        public const string DIGEST_SHA384 = "SHA-384";
        public const string DIGEST_SHA512 = "SHA-512";
        public const string SIGNATURE_RSA_SHA256 = "SHA256withRSA";

        public static string getDigestAlgOfSignatureAlg(string signatureAlg)
        {
            if (signatureAlg == SIGNATURE_RSA_SHA256)
                return DIGEST_SHA256;
            throw new ESYAException(signatureAlg + " unknown signature algorithm");
        }
    }
}
