/*
 * List row for invoice serials that carries names instead of ids for the source system, and both
 * name and id for the company.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class InvoiceSerialListEntity : BaseEntity
    {
        public string InvoiceSerialCode { get; set; }
        public int Year { get; set; }
        public string SourceSystemName { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// CompanyId is int? here but int in InvoiceSerialEntity, so a list row can carry no
        /// company at all.
        /// </summary>
        public int? CompanyId { get; set; }
        public bool IsActive { get; set; }
        public DateTime? LastInvoiceDateUsed { get; set; }
        public int? LastSerialUsed { get; set; }
    }
}
