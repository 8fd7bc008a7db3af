/*
 * Maps a GIB package: an Elements wrapper of Element items, each with an ElementList whose child
 * documents stay unparsed XmlElement nodes.
 */
using System.Xml;
using System.Xml.Serialization;

namespace elbelia.common.Ubltr.Package12
{
    /// <summary>
    /// The package inside a GIB envelope: its elements, each a list of documents.
    /// </summary>
    [XmlRoot("Package", Namespace = "http://www.efatura.gov.tr/package-namespace")]
    public class Package
    {
        /// <summary>
        /// Elements and Element are unqualified, unlike the namespaced root, so the serializer
        /// matches them only without a namespace.
        /// </summary>
        [XmlArray("Elements", Namespace = "")]
        [XmlArrayItem("Element", Namespace = "")]
        public Element[] Elements { get; set; }

        public static Package Deserialize(string xml)
        {
            return UblSerializer.Deserialize<Package>(xml);
        }
    }

    public class Element
    {
        [XmlElement(Namespace = "")]
        public ElementList ElementList { get; set; }
    }

    public class ElementList
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }
}
