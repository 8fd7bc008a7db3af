using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    /// <summary>
    /// Interface for user service
    /// </summary>
    [ServiceContract]
    public interface IUser
    {
        //List---------------------------------------------
        /// <summary>
        /// List users
        /// </summary>
        [OperationContract]
        UserListResponse GetUserList(UserListRequest request);

        //List---------------------------------------------
        /// <summary>
        /// List USER COMPANY
        /// </summary>
        [OperationContract]
        UserCompanyListResponse GetUserCompanyList(UserCompanyListRequest request);

        //Get---------------------------------------------
        /// <summary>
        /// Get user by id
        /// </summary>
        [OperationContract]
        UserResponse GetUser(UserRequest request);

        //Update-------------------------------------------
        /// <summary>
        /// Update user
        /// </summary>
        [OperationContract]
        UserUpdateResponse UpdateUser(UserUpdateRequest request);

        //Add----------------------------------------------
        /// <summary>
        /// Add user
        /// </summary>
        [OperationContract]
        UserAddResponse AddUser(UserAddRequest request);

        //Delete--------------------------------------------
        /// <summary>
        /// Delete user
        /// </summary>
        [OperationContract]
        UserDeleteResponse DeleteUser(UserDeleteRequest request);

        //Undelete-------------------------------------------
        /// <summary>
        /// Undelete user
        /// </summary>
        [OperationContract]
        UserUndeleteResponse UndeleteUser(UserUndeleteRequest request);

        //List---------------------------------------------
        /// <summary>
        /// List user groups
        /// </summary>
        [OperationContract]
        UserGroupListResponse GetUserGroupList(UserGroupListRequest request);

        //Get---------------------------------------------
        /// <summary>
        /// Get user group by id
        /// </summary>
        [OperationContract]
        UserGroupResponse GetUserGroup(UserGroupRequest request);

        //Update-------------------------------------------
        /// <summary>
        /// Update user group
        /// </summary>
        [OperationContract]
        UserGroupUpdateResponse UpdateUserGroup(UserGroupUpdateRequest request);

        //Add----------------------------------------------
        /// <summary>
        /// Add user group
        /// </summary>
        [OperationContract]
        UserGroupAddResponse AddUserGroup(UserGroupAddRequest request);

        //Delete--------------------------------------------
        /// <summary>
        /// Delete user group
        /// </summary>
        [OperationContract]
        UserGroupDeleteResponse DeleteUserGroup(UserGroupDeleteRequest request);

        //Undelete-------------------------------------------
        /// <summary>
        /// Undelete user group
        /// </summary>
        [OperationContract]
        UserGroupUndeleteResponse UndeleteUserGroup(UserGroupUndeleteRequest request);

        //List---------------------------------------------
        /// <summary>
        /// List suppliers
        /// </summary>
        [OperationContract]
        SupplierListResponse GetSupplierList(SupplierListRequest request);

        // Logout
        /// <summary>
        /// Logout
        /// </summary>
        [OperationContract]
        void Logout();

    }
}
