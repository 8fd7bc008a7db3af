/*
 * Request contract for fetching one certificate, carrying both an integer CertificateId and a
 * string CertificateKey.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateRequest : BaseRequest
    {
        [DataMember]
        public int CertificateId { get; set; }
        [DataMember]
        public string CertificateKey { get; set; }
    }
}
