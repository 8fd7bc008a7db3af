/*
 * Request contract that carries a single CertificateEntity for an add call, alongside the members
 * inherited from BaseRequest.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateAddRequest : BaseRequest
    {
        [DataMember]
        public CertificateEntity CertificateEntity { get; set; }
    }
}
