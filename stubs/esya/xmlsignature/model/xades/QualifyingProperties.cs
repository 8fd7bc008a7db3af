// Stand-in for the outside e-signature SDK (not the real SDK): the XAdES signed properties.
using System;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.model.xades
{
    public class QualifyingProperties
    {
        internal QualifyingProperties()
        {
            SignedSignatureProperties = new SignedSignatureProperties();
        }

        public SignedSignatureProperties SignedSignatureProperties { get; private set; }
    }

    /// <summary>
    /// The signing certificate is added from the signature's key info.
    /// </summary>
    public class SignedSignatureProperties
    {
        internal SignedSignatureProperties()
        {
        }

        public DateTime? SigningTime { get; set; }

        public SignerRole SignerRole { get; set; }
    }

    public class SignerRole
    {
        internal readonly ClaimedRole[] claimedRoles;

        public SignerRole(Context context, ClaimedRole[] claimedRoles)
        {
            this.claimedRoles = claimedRoles;
        }
    }

    public class ClaimedRole
    {
        internal readonly string role;

        public ClaimedRole(Context context, string role)
        {
            this.role = role;
        }
    }
}
