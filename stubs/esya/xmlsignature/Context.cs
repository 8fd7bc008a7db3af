// Stand-in for the outside e-signature SDK (not the real SDK): what a signature is made in.
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.config;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature
{
    public class Context
    {
        /// <summary>
        /// The stand-in resolves no relative references, so it does not use the base path.
        /// </summary>
        public Context(string basePath)
        {
        }

        public Config Config { get; set; }

        /// <summary>
        /// The document new signature elements are made in.
        /// </summary>
        public XmlDocument Document { get; set; }
    }
}
