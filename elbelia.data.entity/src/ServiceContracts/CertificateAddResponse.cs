/*
 * Response contract that answers a certificate add call with one DataOperation value, on top of
 * the BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
