/*
 * Request contract for a batch EArchive process call: the AccountIds list, plus a CertificationKey
 * string and a Pin string.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibEArchiveProcessRequest : BaseRequest
    {
        [DataMember]
        public List<int> AccountIds { get; set; }
        [DataMember]
        public string CertificationKey { get; set; }
        [DataMember]
        public string Pin { get; set; }
    }
}
