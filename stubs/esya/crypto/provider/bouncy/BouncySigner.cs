// Stand-in for the outside e-signature SDK (not the real SDK): a BouncyCastle signer.
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;

namespace tr.gov.tubitak.uekae.esya.api.crypto.provider.bouncy
{
    public class BouncySigner
    {
        private readonly ISigner signer;

        public BouncySigner(SignatureAlg signatureAlg)
        {
            signer = SignerUtilities.GetSigner(signatureAlg.name);
        }

        public void init(AsymmetricKeyParameter privateKey)
        {
            signer.Init(true, privateKey);
        }

        public byte[] sign(byte[] data)
        {
            signer.BlockUpdate(data, 0, data.Length);
            return signer.GenerateSignature();
        }
    }
}
