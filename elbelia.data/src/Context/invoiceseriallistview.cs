/*
 * Entity class for a view that adds erp_name_version and company_name to the invoice_serial
 * fields. Unlike invoice_serial, its active_flag and company_id are nullable.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoiceseriallistview
    {
        public int dbid { get; set; }
        public string seri { get; set; }
        public int year { get; set; }
        public string erp_name_version { get; set; }
        public Nullable<int> active_flag { get; set; }
        public Nullable<System.DateTime> lastinvoicedate { get; set; }
        public Nullable<int> lastserial { get; set; }
        public Nullable<int> company_id { get; set; }
        public string company_name { get; set; }
    }
}
