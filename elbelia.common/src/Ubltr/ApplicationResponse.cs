/*
 * Maps the root of a UBL ApplicationResponse so its XML text can be read into an object.
 */
using System.Xml.Serialization;

namespace elbelia.common.Ubltr.ApplicationResponse21
{
    [XmlRoot("ApplicationResponse", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2")]
    public class ApplicationResponseType
    {
        public static ApplicationResponseType Deserialize(string xml)
        {
            return UblSerializer.Deserialize<ApplicationResponseType>(xml);
        }
    }
}
