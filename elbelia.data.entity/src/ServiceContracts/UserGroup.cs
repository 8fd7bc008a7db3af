/*
 * Defines the request and response for listing user groups. The request has the usual paging, sort
 * and filter members. The response returns UserGroupListEntity rows and a separate total count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.User;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class UserGroupListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class UserGroupListResponse : BaseResponse {
        [DataMember]
        public List<UserGroupListEntity> UserGroupList { get; set; }

        /// <summary>
        /// The count is not computed from UserGroupList, so each one is set on its own.
        /// </summary>
        [DataMember]
        public int TotalUserGroupListCount { get; set; } 
    }
}
