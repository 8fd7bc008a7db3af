/*
 * Holds a supplier's name and tax number with a company id and name, an active flag and the user
 * and time of the last change.
 */
using System;

namespace elbelia.data.entity.User
{
    /// <summary>
    /// Links a supplier to a user.
    /// </summary>
    public class UserSupplierEntity : BaseEntity
    {
        public string SupplierName { get; set; }
        public string TaxNumber { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public bool IsActive { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
