/*
 * User record combining login data, contact details, company, user type and last login details.
 * Its lists gather roles and suppliers granted directly and through groups, plus the page, UI
 * control and UI content names the user may access. The lists of roles and suppliers granted
 * directly and through groups stay separate.
 */
using System;
using System.Collections.Generic;

namespace elbelia.data.entity.User
{
    public class UserEntity : BaseEntity
    {
        public string LoginName { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string HashedPassword { get; set; }

        public bool MustChangePassword { get; set; }

        public DateTime? LastLoginDate { get; set; }
        public string LastLoginIP { get; set; }
        /// <summary>
        /// Nullable, so a user without an active token holds null.
        /// </summary>
        public Guid? AccessToken { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public bool ReceiveIncInvEmail { get; set; }

        public int UserTypeId { get; set; }
        public string UserTypeName { get; set; }

        public List<UserGroupEntity> UserGroups { get; set; }
        public List<UserRoleEntity> UserRoles { get; set; }
        public List<UserGroupRoleEntity> UserGroupRoles { get; set; }

        public List<UserSupplierEntity> UserSuppliers { get; set; }
        public List<UserGroupSupplierEntity> UserGroupSuppliers { get; set; }

        public List<string> AccessiblePages { get; set; }
        public List<string> AccessibleUIControls { get; set; }
        public List<string> AccessibleUIContents { get; set; }

        /// <summary>
        /// Creates all eight lists empty, so code can add to them or loop over them after
        /// construction without null checks, unless a caller later sets one to null.
        /// </summary>
        public UserEntity()
        {
            UserGroups = new List<UserGroupEntity>();
            UserRoles = new List<UserRoleEntity>();
            UserGroupRoles = new List<UserGroupRoleEntity>();

            UserSuppliers = new List<UserSupplierEntity>();
            UserGroupSuppliers = new List<UserGroupSupplierEntity>();

            AccessiblePages = new List<string>();
            AccessibleUIControls = new List<string>();
            AccessibleUIContents = new List<string>();
        }
    }
}
