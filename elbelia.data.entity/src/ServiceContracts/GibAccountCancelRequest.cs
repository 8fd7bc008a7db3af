/*
 * Request contract for a batch account cancel call: the target AccountIds list, plus a
 * CertificationKey string and a Pin string sent with the same call.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibAccountCancelRequest : BaseRequest
    {
        [DataMember]
        public List<int> AccountIds { get; set; }
        [DataMember]
        public string CertificationKey { get; set; }
        [DataMember]
        public string Pin { get; set; }
    }
}
