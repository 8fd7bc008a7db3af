/*
 * Response contract that answers a certificate undelete call with one DataOperation value, named
 * by its full namespace.
 */
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateUndeleteResponse : BaseResponse
    {
        [DataMember]
        public elbelia.common.Enums.DataOperation DataOperation { get; set; }
    }
}
