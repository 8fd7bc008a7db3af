/*
 * Login exchange: the request carries a user name and password in plain string fields. The
 * response returns a LoginResults value together with the UserEntity.
 */
using elbelia.common.Enums;
using elbelia.data.entity.User;

using System;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class LoginRequest : BaseRequest
    {
        [DataMember]
        public String UserName { get; set; }

        [DataMember]
        public String Password { get; set; }
    }

    [DataContract]
    public class LoginResponse : BaseResponse
    {
        [DataMember]
        public LoginResults LoginResult { get; set; }

        [DataMember]
        public UserEntity User { get; set; }

    }

}
