/*
 * Request contract that selects one source system by its integer SourceSystemId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemRequest : BaseRequest
    {
        [DataMember]
        public int SourceSystemId { get; set; }
    }
}
