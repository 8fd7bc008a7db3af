// Stand-in for the outside e-signature SDK (not the real SDK): digest and signature algorithms.
namespace tr.gov.tubitak.uekae.esya.api.crypto.alg
{
    /// <summary>
    /// A digest algorithm by its BouncyCastle name (see Algorithms).
    /// </summary>
    public class DigestAlg
    {
        internal readonly string name;

        private DigestAlg(string name)
        {
            this.name = name;
        }

        public static DigestAlg fromName(string name)
        {
            return new DigestAlg(name);
        }
    }

    /// <summary>
    /// A signature algorithm by its BouncyCastle name (see Algorithms).
    /// </summary>
    public class SignatureAlg
    {
        internal readonly string name;

        private SignatureAlg(string name)
        {
            this.name = name;
        }

        public static SignatureAlg fromName(string name)
        {
            return new SignatureAlg(name);
        }
    }
}
