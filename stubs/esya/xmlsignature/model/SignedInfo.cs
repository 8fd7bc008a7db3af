// Stand-in for the outside e-signature SDK (not the real SDK): the parts of ds:SignedInfo.
using System.Collections.Generic;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.model
{
    /// <summary>
    /// Reference 0 is always the one to the signature's xades:SignedProperties.
    /// </summary>
    public class SignedInfo
    {
        internal readonly List<Reference> references = new List<Reference>();

        internal SignedInfo()
        {
            SignatureMethod = SignatureMethod.RSA_SHA256;
        }

        public SignatureMethod SignatureMethod { get; set; }

        public Reference getReference(int index)
        {
            return references[index];
        }
    }

    /// <summary>
    /// A ds:Reference: "" is the whole document, "#id" the element with that Id.
    /// </summary>
    public class Reference
    {
        internal readonly string uri;
        internal readonly string type;
        internal readonly DigestMethod digestMethod;
        internal Transforms transforms;

        internal Reference(string uri, string type, Transforms transforms, DigestMethod digestMethod)
        {
            this.uri = uri;
            this.type = type;
            this.transforms = transforms;
            this.digestMethod = digestMethod;
        }

        public void setTransforms(Transforms transforms)
        {
            this.transforms = transforms;
        }
    }

    public class Transforms
    {
        internal readonly List<Transform> transforms = new List<Transform>();

        public Transforms(Context context)
        {
        }

        public void addTransform(Transform transform)
        {
            transforms.Add(transform);
        }
    }

    public class Transform
    {
        internal readonly string algorithm;

        public Transform(Context context, string algorithm)
        {
            this.algorithm = algorithm;
        }
    }

    public class TransformType
    {
        public static readonly TransformType ENVELOPED = new TransformType("http://www.w3.org/2000/09/xmldsig#enveloped-signature");

        private TransformType(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    /// <summary>
    /// SHA-256 is the only digest the stand-in makes.
    /// </summary>
    public class DigestMethod
    {
        public static readonly DigestMethod SHA_256 = new DigestMethod("http://www.w3.org/2001/04/xmlenc#sha256");

        private DigestMethod(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    /// <summary>
    /// The signature value itself comes from the BaseSigner, which must match.
    /// </summary>
    public class SignatureMethod
    {
        public static readonly SignatureMethod RSA_SHA256 = new SignatureMethod("http://www.w3.org/2001/04/xmldsig-more#rsa-sha256");

        private SignatureMethod(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }
}
