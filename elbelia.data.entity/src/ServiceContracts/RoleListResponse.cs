/*
 * Response contract that returns RoleListEntity rows from the User namespace plus
 * TotalRoleListCount, a total carried apart from the list length.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using elbelia.data.entity.User;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class RoleListResponse : BaseResponse
    {
        [DataMember]
        public List<RoleListEntity> RoleList { get; set; }
        [DataMember]
        public int TotalRoleListCount { get; set; }
    }
}
