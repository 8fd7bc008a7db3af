/*
 * Holds one row of invoice counts per company, year and month.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class UsageSumListEntity : BaseEntity {
        public String CompanyName { get; set; }
        public String CompanyTaxNumber { get; set; }
        public Int32 InvoiceYear { get; set; }
        public Int32 InvoiceMonth { get; set; }
        /// <summary>
        /// This count is an Int64, while the other counts in these entities are Int32.
        /// </summary>
        public Int64 InvoiceCount { get; set; }
    }
}
