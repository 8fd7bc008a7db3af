/*
 * Flat statistics row for invoices giving the customer or supplier side with its description,
 * company and supplier identity fields, tarih, status, scenario and invoice type descriptions,
 * active and archive flags, adet and tutar, and workflow status.
 */
namespace elbelia.data.Context
{
    using System;

    public class statinvoices
    {
        public int dbid { get; set; }
        public int cust_supp { get; set; }
        public string cust_supp_desc { get; set; }
        /// <summary>
        /// company_id and supplier_id are nullable, so a row may carry one side, both or neither.
        /// </summary>
        public Nullable<int> company_id { get; set; }
        public string company_desc { get; set; }
        public string company_taxnumber { get; set; }
        public string company_gibalias { get; set; }
        public string company_gibaliasgb { get; set; }
        public Nullable<int> supplier_id { get; set; }
        public string supplier_desc { get; set; }
        public string supplier_taxnumber { get; set; }
        public string supplier_gibalias { get; set; }
        public string supplier_gibaliasgb { get; set; }
        public Nullable<System.DateTime> tarih { get; set; }
        public int status { get; set; }
        public string status_desc { get; set; }
        public string senario_desc { get; set; }
        public string gib_invoice_type { get; set; }
        public string gib_invoice_type_desc { get; set; }
        public int active_flag { get; set; }
        public int archive_flag { get; set; }
        /// <summary>
        /// adet and tutar are nullable, so a missing value stays distinct from zero.
        /// </summary>
        public Nullable<int> adet { get; set; }
        public Nullable<double> tutar { get; set; }
        public Nullable<int> workflow_status { get; set; }
        public string workflow_status_desc { get; set; }
    }
}
