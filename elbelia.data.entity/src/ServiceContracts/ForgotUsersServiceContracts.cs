/*
 * Account lookup by email: the request sends one email address and the response returns a list of
 * UserListEntity rows.
 */
using elbelia.data.entity.User;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class ForgotUsersRequest : BaseRequest
    {
        [DataMember]
        public String Email { get; set; }
    }

    [DataContract]
    public class ForgotUsersResponse : BaseResponse
    {
        [DataMember]
        public List<UserListEntity> UserList { get; set; }
    }

}
