/*
 * Response contract that answers a certificate delete call with one DataOperation value, named by
 * its full namespace.
 */
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateDeleteResponse : BaseResponse
    {
        [DataMember]
        public elbelia.common.Enums.DataOperation DataOperation { get; set; }
    }
}
