/*
 * Role list row with name, title, role type, company-required and active flags, and who last
 * updated it and when.
 */
using System;

namespace elbelia.data.entity.User
{
    public class RoleListEntity : BaseEntity
    {
        public string RoleName { get; set; }
        public string RoleTitle { get; set; }

        public int RoleTypeId { get; set; }
        public string RoleTypeName { get; set; }

        public bool IsCompanyRequired { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
