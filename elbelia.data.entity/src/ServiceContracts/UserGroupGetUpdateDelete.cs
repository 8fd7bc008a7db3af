/*
 * Defines the data contracts for a single user group: lookup, add, update, delete and undelete.
 * The lookup returns a UserGroupEntity, and each change response carries only a DataOperation
 * value. Unlike the user contracts, none of these carry a CompanyId.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.User;
using DataOperation = elbelia.common.Enums.DataOperation;
 
 
namespace elbelia.data.entity.ServiceContracts {
     /// <summary>
     /// The lookup is keyed by UserGroupId alone.
     /// </summary>
     [DataContract]
    public class UserGroupRequest : BaseRequest {
        [DataMember]
        public int UserGroupId { get; set; }
    }

    [DataContract]
    public class UserGroupResponse : BaseResponse {
        [DataMember]
        public UserGroupEntity UserGroup { get; set; }
    }

    /// <summary>
    /// Update and add each send the whole UserGroupEntity.
    /// </summary>
    [DataContract]
    public class UserGroupUpdateRequest : BaseRequest {
        [DataMember]
        public UserGroupEntity UserGroupEntity { get; set; }
    }
     
    [DataContract]
    public class UserGroupUpdateResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class UserGroupAddRequest : BaseRequest {
        [DataMember]
        public UserGroupEntity UserGroupEntity { get; set; }
    }
     
    [DataContract]
    public class UserGroupAddResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Delete and undelete send only the id, and an id that is left out arrives as 0.
    /// </summary>
    [DataContract]
    public class UserGroupDeleteRequest : BaseRequest {
        [DataMember]
        public int UserGroupId { get; set; }
    }
     
    [DataContract]
    public class UserGroupDeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class UserGroupUndeleteRequest : BaseRequest {
        [DataMember]
        public int UserGroupId { get; set; }
    }
     
    [DataContract]
    public class UserGroupUndeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

}
