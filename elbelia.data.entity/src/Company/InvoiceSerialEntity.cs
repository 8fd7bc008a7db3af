/*
 * Full record of one invoice serial code for a given year and source system, with fields for the
 * owning company that are used for display, plus last-use and audit data.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class InvoiceSerialEntity : BaseEntity
    {
        //for display
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string TaxNumber { get; set; }

        public string InvoiceSerialCode { get; set; }
        public int Year { get; set; }
        public int SourceSystemId { get; set; }
        public string SourceSystemName { get; set; }

        public bool IsActive { get; set; }
        /// <summary>
        /// Both last-use values are nullable. LastUpdatingDatetime is not, so it defaults to
        /// DateTime.MinValue if it is never set.
        /// </summary>
        public DateTime? LastInvoiceDateUsed { get; set; }
        public int? LastSerialUsed { get; set; }
        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
