/*
 * Defines the data contracts for a single user: lookup, add, update, delete and undelete. The
 * lookup returns a UserEntity, and each change response carries only a DataOperation value. Add,
 * delete and undelete also send a CompanyId, while update sends only the entity.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.User;
using DataOperation = elbelia.common.Enums.DataOperation;
 
 
namespace elbelia.data.entity.ServiceContracts {
     /// <summary>
     /// The lookup holds both a UserId and a LoginName, and nothing here says which one must be
     /// set.
     /// </summary>
     [DataContract]
    public class UserRequest : BaseRequest {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string LoginName { get; set; }
    }

    [DataContract]
    public class UserResponse : BaseResponse {
        [DataMember]
        public UserEntity User { get; set; }
    }

    /// <summary>
    /// Update carries the whole entity and, unlike add, no CompanyId.
    /// </summary>
    [DataContract]
    public class UserUpdateRequest : BaseRequest {
        [DataMember]
        public UserEntity UserEntity { get; set; }
    }
     
    [DataContract]
    public class UserUpdateResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Add sends a CompanyId next to the entity, and a missing CompanyId arrives as 0.
    /// </summary>
    [DataContract]
    public class UserAddRequest : BaseRequest {
        [DataMember]
        public UserEntity UserEntity { get; set; }
        [DataMember]
        public int CompanyId { get; set; }

    }
     
    [DataContract]
    public class UserAddResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Delete is keyed by UserId together with CompanyId, not by UserId alone.
    /// </summary>
    [DataContract]
    public class UserDeleteRequest : BaseRequest {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int CompanyId { get; set; }
    }
     
    [DataContract]
    public class UserDeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Undelete has the same shape as UserDeleteRequest.
    /// </summary>
    [DataContract]
    public class UserUndeleteRequest : BaseRequest {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int CompanyId { get; set; }
    }
     
    [DataContract]
    public class UserUndeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

}
