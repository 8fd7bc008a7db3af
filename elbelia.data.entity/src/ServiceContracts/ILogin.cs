/*
 * Declares the login WCF service: login, session lookup, password change, forgot and reset
 * operations, and role and page-access lists.
 */
using elbelia.data.entity.User;
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    [ServiceContract]
    public interface ILogin
    {
        #region Login
            [OperationContract]
            LoginResponse Login(LoginRequest request);
        #endregion

        #region User
            [OperationContract]
            GetUserSessionResponse GetUserSession(GetUserSessionRequest request);

            [OperationContract]
            ChangePasswordResponse ChangePassword(ChangePasswordRequest request);

            [OperationContract]
            ForgotUsersResponse ForgotUsers(ForgotUsersRequest request);

            [OperationContract]
            ResetPasswordResponse ResetPassword(ResetPasswordRequest request);

            /// <summary>
            /// The only operation in these service contracts that takes no request object; it still
            /// returns a response object.
            /// </summary>
            [OperationContract]
            PagesRequiringRolesListResponse UserAccessiblePagesList();

            /// <summary>
            /// Two role reads, one for roles and one for roles mapped to pages, each with its own
            /// request type.
            /// </summary>
            [OperationContract]
            RoleListResponse GetRoleList(RoleListRequest request);

            [OperationContract]
            RoleForPagesListResponse GetRoleForPagesList(RoleForPagesListRequest request);
       


        #endregion
    }

}
