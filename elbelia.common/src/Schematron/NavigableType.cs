/*
 * Three choices of navigable XML store: XmlDocument, XPathDocument or Default.
 */
using System.Xml;

namespace elbelia.common.Schematron
{
    public enum NavigableType
    {
        XmlDocument,

        XPathDocument,

        Default
    }
}
