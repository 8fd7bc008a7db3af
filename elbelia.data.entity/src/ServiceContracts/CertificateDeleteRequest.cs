/*
 * Request contract that names the certificate to delete by its integer CertificateId alone.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateDeleteRequest : BaseRequest
    {
        [DataMember]
        public int CertificateId { get; set; }
    }
}
