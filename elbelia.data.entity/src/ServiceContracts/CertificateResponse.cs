/*
 * Response contract that returns one CertificateEntity in its Certificate property, next to the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateResponse : BaseResponse
    {
        [DataMember]
        public CertificateEntity Certificate { get; set; }
    }
}
