/*
 * Describes a list row for reports. It adds the owning company's id, name and tax number and a
 * sign date. It leaves out the ReportXml content and the TimeStamp that EArchiveReportEntity has.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class EArchiveReportListEntity : BaseEntity {
        public Int32 ReportYear { get; set; }
        public Int32 ReportMonthId { get; set; }
        public String ReportMonth { get; set; }
        public Int32 CompanyId { get; set; }
        public String CompanyName { get; set; }
        public String CompanyTaxNumber { get; set; }
        public Int32 ReportSequence { get; set; }
        /// <summary>
        /// A null here means no count was given, which is different from a count of zero.
        /// </summary>
        public Int32? InvoiceCount { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? SignDate { get; set; }
        public DateTime? SentDate { get; set; }
        public String StatusDesc { get; set; }
        public Int32? Status { get; set; }
        public Boolean IsActive { get; set; }
    }
}
