/*
 * Role granted through a user group, with role title and type, the company, the group name, an
 * active flag and last update details.
 */
using System;

namespace elbelia.data.entity.User
{
    public class UserGroupRoleEntity : BaseEntity
    {
        public string RoleName { get; set; }
        public string RoleTitle { get; set; }

        public int RoleTypeId { get; set; }
        public string RoleTypeName { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public string GroupName { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
