/*
 * Maps the SBDH envelope: the header is read down to the document type, and the payload element
 * beside it is kept as an unparsed XmlElement for separate deserialization.
 */
using System.Xml;
using System.Xml.Serialization;

namespace elbelia.common.Ubltr.StandardBusinessDocumentHeader21
{
    /// <summary>
    /// The GIB envelope: its header and the package it carries.
    /// </summary>
    [XmlRoot("StandardBusinessDocument", Namespace = "http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
    public class StandardBusinessDocument
    {
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader { get; set; }

        /// <summary>
        /// XmlAnyElement catches a root child that no mapped property claims, here the payload.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        public static StandardBusinessDocument Deserialize(string xml)
        {
            return UblSerializer.Deserialize<StandardBusinessDocument>(xml);
        }
    }

    public class StandardBusinessDocumentHeader
    {
        public DocumentIdentification DocumentIdentification { get; set; }
    }

    public class DocumentIdentification
    {
        public string Type { get; set; }
    }
}
