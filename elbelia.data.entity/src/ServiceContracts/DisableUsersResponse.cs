/*
 * Response contract that holds a single DataOperation value for the whole disable batch, not one
 * value per account.
 */
using System.Runtime.Serialization;
using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DisableUsersResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
