/*
 * Supplier granted through a user group, with tax number, company, group name, active flag and
 * last update details.
 */
using System;

namespace elbelia.data.entity.User
{
    public class UserGroupSupplierEntity : BaseEntity
    {
        public string SupplierName { get; set; }
        public string TaxNumber { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public string GroupName { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
