/*
 * Request contract that names the certificate to undelete by its integer CertificateId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int CertificateId { get; set; }
    }
}
