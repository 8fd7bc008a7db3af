/*
 * Defines the request and response for listing users. The request has the usual start row, row
 * limit, sort list and filter string. The response returns UserListEntity rows and a separate
 * total count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.User;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class UserListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        /// <summary>
        /// The filter is a single string, and it is null when the sender leaves it out.
        /// </summary>
        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class UserListResponse : BaseResponse {
        [DataMember]
        public List<UserListEntity> UserList { get; set; }

        [DataMember]
        public int TotalUserListCount { get; set; } 
    }
}
