/*
 * Summary row keyed by company_id, invoiceyear and invoicemonth, with an earchive_id, status and
 * status_desc, invoicecount and cancelcount, and the mintarih, makstarih and mininsertdatetime
 * dates.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class earchiveinvoiceview
    {
        /// <summary>
        /// The only non-nullable field. It gives each row an identity value, since every other
        /// column may be null.
        /// </summary>
        public int dummydbid { get; set; }
        public Nullable<int> company_id { get; set; }
        public Nullable<int> invoiceyear { get; set; }
        public Nullable<int> invoicemonth { get; set; }
        public Nullable<int> earchive_id { get; set; }
        public Nullable<int> status { get; set; }
        public string status_desc { get; set; }
        public Nullable<int> invoicecount { get; set; }
        public Nullable<int> cancelcount { get; set; }
        public Nullable<System.DateTime> mintarih { get; set; }
        public Nullable<System.DateTime> makstarih { get; set; }
        public Nullable<System.DateTime> mininsertdatetime { get; set; }
    }
}
