// Stand-in for the outside e-signature SDK (not the real SDK): loads a signed document.
using System.Xml;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.resolver
{
    public static class Resolver
    {
        /// <summary>
        /// Keeps the whitespace, so signatures already in the file still verify once it is saved
        /// again.
        /// </summary>
        public static XmlDocument resolve(string path, Context context)
        {
            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = true;
            document.Load(path);
            return document;
        }
    }
}
