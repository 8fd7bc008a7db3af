/*
 * Extends an invoice list row with tax amounts and taxable amounts split into three rate-named
 * pairs, plus overall totals.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class InvoiceAccountReportEntity : InvoiceListEntity {
        public Double InvoiceTotalTaxAmountPercent_1 { get; set; }
        public Double InvoiceTotalTaxAmountPercent_8 { get; set; }
        public Double InvoiceTotalTaxAmountPercent_18 { get; set; }
        public Double InvoiceTotalTaxableAmountPercent_1 { get; set; }
        public Double InvoiceTotalTaxableAmountPercent_8 { get; set; }
        public Double InvoiceTotalTaxableAmountPercent_18 { get; set; }
        /// <summary>
        /// The totals are their own fields, and nothing here computes them from the per-rate
        /// values.
        /// </summary>
        public Double InvoiceTotalTaxAmount { get; set; }
        public Double InvoiceTotalTaxableAmount { get; set; }
    }
}
