using System.Xml.Serialization;

namespace elbelia.common.Ubltr.Invoice21
{
    [XmlRoot("Invoice", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")]
    public class InvoiceType
    {
        public static InvoiceType Deserialize(string xml)
        {
            return UblSerializer.Deserialize<InvoiceType>(xml);
        }
    }
}
