/*
 * User group record tied to a company, with active flag, last update details and the roles and
 * suppliers granted to the group.
 */
using System;
using System.Collections.Generic;

namespace elbelia.data.entity.User
{
    public class UserGroupEntity : BaseEntity
    {
        public string UserGroupName { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }

        public List<UserGroupRoleEntity> UserGroupRoles { get; set; }
        public List<UserGroupSupplierEntity> UserGroupSuppliers { get; set; }

        /// <summary>
        /// Starts both lists empty so items can be added straight away.
        /// </summary>
        public UserGroupEntity()
        {
            UserGroupRoles = new List<UserGroupRoleEntity>();
            UserGroupSuppliers = new List<UserGroupSupplierEntity>();
        }
    }
}
