// Stand-in for the outside e-signature SDK (not the real SDK): digests with BouncyCastle.
using Org.BouncyCastle.Security;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;

namespace tr.gov.tubitak.uekae.esya.api.crypto.util
{
    public static class DigestUtil
    {
        public static byte[] digest(DigestAlg digestAlg, byte[] data)
        {
            return DigestUtilities.CalculateDigest(digestAlg.name, data);
        }
    }
}
