/*
 * Describes one summary row for a company, year and month, with invoice and cancel counts, the
 * earliest and latest invoice date, and a status.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class EArchiveInvoiceSummaryListEntity : BaseEntity {
        public Int32 InvoiceYear { get; set; }
        /// <summary>
        /// The month is carried twice, as the number InvoiceMonthId and as the text InvoiceMonth.
        /// </summary>
        public Int32 InvoiceMonthId { get; set; }
        public Int32 CompanyId { get; set; }
        public String CompanyName { get; set; }
        public String CompanyTaxNumber { get; set; }
        public Int32 EArchiveId { get; set; }
        public String InvoiceMonth { get; set; }
        public Int32 InvoiceCount { get; set; }
        public Int32 CancelCount { get; set; }
        /// <summary>
        /// The dates are nullable, so a row can have no date bounds.
        /// </summary>
        public DateTime? InvoiceMinDate { get; set; }
        public DateTime? InvoiceMaxDate { get; set; }
        /// <summary>
        /// EArchiveStatus can be null while EArchiveStatusDesc still holds text, and nothing here
        /// ties the two together.
        /// </summary>
        public Int32? EArchiveStatus { get; set; }
        public String EArchiveStatusDesc { get; set; }
    }
}
