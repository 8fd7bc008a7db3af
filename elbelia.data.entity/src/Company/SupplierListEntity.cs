/*
 * List row for suppliers with two sets of sender and receiver aliases, one Supplier-prefixed and
 * one Gib-prefixed, plus the owning company.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class SupplierListEntity : BaseEntity
    {
        public string SupplierName { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNumber { get; set; }
        public string City { get; set; }
        public bool IsActive { get; set; }

        public string SupplierSenderAlias { get; set; }
        public string SupplierReceiverAlias { get; set; }
        public string GibSenderAlias { get; set; }
        public string GibReceiverAlias { get; set; }
        public DateTime? GibRegistrationDate { get; set; }
        public string GibType { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// A plain int count held on each row; nothing in this class computes it.
        /// </summary>
        public int CompanyDistinctCount { get; set; }

    }
}
