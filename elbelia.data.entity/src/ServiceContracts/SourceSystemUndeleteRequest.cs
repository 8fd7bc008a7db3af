/*
 * Request contract that selects the source system to undelete by its integer SourceSystemId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int SourceSystemId { get; set; }
    }
}
