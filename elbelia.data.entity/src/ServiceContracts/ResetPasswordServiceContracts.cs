/*
 * Password reset and change contracts. A reset request holds a list of login-name and email
 * entries so several accounts can be handled in one call. The reset response returns one entry per
 * account pairing login name and email with a token. A change request names the account by login
 * name and email and carries the new password twice. Its response reports a ChangePasswordResults
 * value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class ResetPasswordRequest : BaseRequest
    {
        [DataMember]
        public List<ResetPasswordRequestEntry> LoginsAndEmails { get; set; }
    }

    [DataContract]
    public class ResetPasswordRequestEntry
    {
        [DataMember]
        public String LoginName { get; set; }

        [DataMember]
        public String Email { get; set; }
    }

    [DataContract]
    public class ResetPasswordResponse : BaseResponse
    {
        [DataMember]
        public List<ResetPasswordResponseEntry> EmailAndTokens { get; set; }
    }

    /// <summary>
    /// Matches a request entry by login name and email, adding the token string.
    /// </summary>
    [DataContract]
    public class ResetPasswordResponseEntry
    {
        [DataMember]
        public String LoginName { get; set; }

        [DataMember]
        public String Email { get; set; }

        [DataMember]
        public String Token { get; set; }
    }

    /// <summary>
    /// NewPassword and NewPassword2 are both sent as they are.
    /// </summary>
    [DataContract]
    public class ChangePasswordRequest : BaseRequest
    {
        [DataMember]
        public String LoginName { get; set; }

        [DataMember]
        public String Email { get; set; }

        [DataMember]
        public String NewPassword { get; set; }

        [DataMember]
        public String NewPassword2 { get; set; }

    }

    [DataContract]
    public class ChangePasswordResponse : BaseResponse
    {
        [DataMember]
        public elbelia.common.Enums.ChangePasswordResults ChangePasswordResult { get; set; }
    }

}
