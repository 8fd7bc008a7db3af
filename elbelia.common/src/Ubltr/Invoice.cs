/*
 * Maps the path of a UBL invoice from its root through the customer party to the postal address,
 * so XmlSerializer can read that address out of the XML text. Aggregate elements sit in the cac
 * namespace and plain values in cbc, both taken from Ubl. An element under any other namespace is
 * skipped, and its property stays null.
 */
using System.Xml.Serialization;

namespace elbelia.common.Ubltr.Invoice21
{
    [XmlRoot("Invoice", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")]
    public class InvoiceType
    {
        [XmlElement(Namespace = Ubl.Cac)]
        public CustomerPartyType AccountingCustomerParty { get; set; }

        public static InvoiceType Deserialize(string xml)
        {
            return UblSerializer.Deserialize<InvoiceType>(xml);
        }

        /// <summary>
        /// Reads the invoice from its XML text, as Deserialize does.
        /// </summary>
        public static InvoiceType DeserializeF(string xml)
        {
            return Deserialize(xml);
        }
    }

    [XmlType(Namespace = Ubl.Cac)]
    public class CustomerPartyType
    {
        public PartyType Party { get; set; }
    }

    [XmlType(Namespace = Ubl.Cac)]
    public class PartyType
    {
        public AddressType PostalAddress { get; set; }
    }

    /// <summary>
    /// The postal address, with only the parts that are read.
    /// </summary>
    [XmlType(Namespace = Ubl.Cac)]
    public class AddressType
    {
        /// <summary>
        /// A part missing from the XML leaves its property null, so check it before reading Value.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)]
        public TextType StreetName { get; set; }
        [XmlElement(Namespace = Ubl.Cbc)]
        public TextType BuildingName { get; set; }
        [XmlElement(Namespace = Ubl.Cbc)]
        public TextType BuildingNumber { get; set; }
        [XmlElement(Namespace = Ubl.Cbc)]
        public TextType PostalZone { get; set; }
        [XmlElement(Namespace = Ubl.Cbc)]
        public TextType Region { get; set; }
    }

    public class TextType
    {
        /// <summary>
        /// The element's text content becomes Value; attributes on the element are not mapped.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    internal static class Ubl
    {
        internal const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        internal const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    }
}
