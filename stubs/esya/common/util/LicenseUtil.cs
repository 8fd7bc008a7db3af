// Stand-in for the outside e-signature SDK (not the real SDK): its licence check.
using System;
using System.IO;

namespace tr.gov.tubitak.uekae.esya.api.common.util
{
    public static class LicenseUtil
    {
        /// <summary>
        /// The stand-in takes no licence: it always refuses.
        /// </summary>
        public static void setLicenseXml(Stream licenseXml)
        {
            licenseXml.Close();
            throw new NotSupportedException("The SDK stand-in takes no licence.");
        }
    }
}
