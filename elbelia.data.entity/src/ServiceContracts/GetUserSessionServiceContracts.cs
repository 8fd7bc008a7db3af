/*
 * Session lookup: the request sends the access token as a string, while UserEntity stores it as a
 * nullable Guid, and the response returns that UserEntity.
 */
using elbelia.common.Enums;
using elbelia.data.entity.User;

using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GetUserSessionRequest : BaseRequest
    {
        [DataMember]
        public string AccessToken { get; set; }
    }

    [DataContract]
    public class GetUserSessionResponse : BaseResponse
    {
        [DataMember]
        public UserEntity User { get; set; }
    }

}
