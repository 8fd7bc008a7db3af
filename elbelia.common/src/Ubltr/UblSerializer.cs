using System.IO;
using System.Xml.Serialization;

namespace elbelia.common.Ubltr
{
    /// <summary>
    /// Reads a UBL-TR document class from its XML text.
    /// </summary>
    internal static class UblSerializer
    {
        internal static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
