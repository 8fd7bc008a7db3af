/*
 * Puts a user's login, contact and last-login details in one flat row with a company's id, name
 * and tax number, and the user's highest role type as id and text.
 */
using System;

namespace elbelia.data.entity.User
{
    /// <summary>
    /// A company that a user may work for.
    /// </summary>
    public class UserCompanyListEntity : BaseEntity
    {
        public string UserName { get; set; }
        public string LoginName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public DateTime CreateDate { get; set; }
        public string MustChangePasswordDesc { get; set; }
        public DateTime? LastLoginDate { get; set; }
        public string LastLoginIP { get; set; }
        /// <summary>
        /// Nullable, so a user with no token has null here rather than an empty Guid.
        /// </summary>
        public Guid? LastAccessToken { get; set; }
        public bool IsActive { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string TaxNumber { get; set; }
        public bool ReceiveIncInvEmail { get; set; }
        public string MaxRoleTypeDesc { get; set; }
        public int MaxRoleTypeId { get; set; }
    }
}
