/*
 * Request contract that lists the integer account ids of the users to disable in one call.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DisableUsersRequest : BaseRequest
    {
        [DataMember]
        public List<int> AccountIds { get; set; }
    }
}
