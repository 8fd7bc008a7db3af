/*
 * Request contract for a batch archive cancel call, carrying the AccountIds list together with a
 * CertificationKey string and a Pin string.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibArchiveCancelRequest : BaseRequest
    {
        [DataMember]
        public List<int> AccountIds { get; set; }
        [DataMember]
        public string CertificationKey { get; set; }
        [DataMember]
        public string Pin { get; set; }
    }
}
