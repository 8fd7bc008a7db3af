// Stand-in for the outside e-signature SDK (not the real SDK): what a signature is made with.
namespace tr.gov.tubitak.uekae.esya.api.common.crypto
{
    public interface BaseSigner
    {
        /// <summary>
        /// Signs the data itself (the signer hashes it).
        /// </summary>
        byte[] sign(byte[] data);

        string getSignatureAlgorithmStr();
    }
}
