/*
 * Holds one report record for a year, a month and a sequence number, with its dates, its status
 * and its content as raw bytes.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class EArchiveReportEntity : BaseEntity {
        public Int32 ReportYear { get; set; }
        public Int32 ReportMonthId { get; set; }
        public String ReportMonth { get; set; }
        public Int32 ReportSequence { get; set; }
        /// <summary>
        /// The count is nullable, so a missing value stays null instead of becoming zero.
        /// </summary>
        public Int32? InvoiceCount { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? TimeStamp { get; set; }
        public DateTime? SentDate { get; set; }
        public String StatusDesc { get; set; }
        public Int32? Status { get; set; }
        /// <summary>
        /// The content is held as bytes, not as a string, so whoever fills or reads it decides the
        /// text encoding.
        /// </summary>
        public Byte[] ReportXml { get; set; }
        public Boolean IsActive { get; set; }
    }
}
