/*
 * Request contract that selects the source system to delete by its integer SourceSystemId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemDeleteRequest : BaseRequest
    {
        [DataMember]
        public int SourceSystemId { get; set; }
    }
}
