/*
 * Flat list row of a user's login, contact and last-login details, the company id and name, and
 * the highest role type as id and text.
 */
using System;

namespace elbelia.data.entity.User
{
    /// <summary>
    /// Flat list row for a user.
    /// </summary>
    public class UserListEntity : BaseEntity
    {
        public string UserName { get; set; }
        public string LoginName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public bool ReceiveIncInvEmail { get; set; }
        public DateTime CreateDate { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string MustChangePasswordDesc { get; set; }
        public DateTime? LastLoginDate { get; set; }
        public string LastLoginIP { get; set; }
        /// <summary>
        /// Nullable: null when no token is set.
        /// </summary>
        public Guid? LastAccessToken { get; set; }
        public bool IsActive { get; set; }
        public string MaxRoleTypeDesc { get; set; }
        /// <summary>
        /// MaxRoleTypeId is read with MaxRoleTypeDesc, its display text.
        /// </summary>
        public int MaxRoleTypeId { get; set; }
    }
}
