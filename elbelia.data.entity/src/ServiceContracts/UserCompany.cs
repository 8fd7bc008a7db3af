/*
 * Defines the request and response for listing user-company rows. The paging, sort and filter
 * members have the same shape as the other list requests. The response returns
 * UserCompanyListEntity rows together with a count kept apart from the list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.User;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class UserCompanyListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        /// <summary>
        /// The sort expressions are a list, so an empty list and a null list are different values.
        /// </summary>
        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class UserCompanyListResponse : BaseResponse {
        [DataMember]
        public List<UserCompanyListEntity> UserCompanyList { get; set; }

        [DataMember]
        public int TotalUserCompanyListCount { get; set; } 
    }
}
