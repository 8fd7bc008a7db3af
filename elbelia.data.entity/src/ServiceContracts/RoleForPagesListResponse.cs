/*
 * Response contract that returns a page of RoleForPagesListEntity rows from the User namespace,
 * plus TotalRoleForPagesListCount, which is set apart from the page length.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.User;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class RoleForPagesListResponse : BaseResponse
    {
        [DataMember]
        public System.Collections.Generic.List<RoleForPagesListEntity> RoleForPagesList { get; set; }
        [DataMember]
        public int TotalRoleForPagesListCount { get; set; }
    }
}
