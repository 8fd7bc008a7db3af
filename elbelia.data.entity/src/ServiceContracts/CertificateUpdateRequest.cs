/*
 * Request contract that carries the whole CertificateEntity to update, with no separate identifier
 * field beside it.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateUpdateRequest : BaseRequest
    {
        [DataMember]
        public CertificateEntity CertificateEntity { get; set; }
    }
}
