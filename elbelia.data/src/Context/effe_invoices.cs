/*
 * Invoice row holding tutar, tarih, cust_sup_id, company_id, scenario and ERP references, the
 * currency and the XML body as bytes. It also carries processing bookkeeping (processed,
 * lasterrormsg, retrytype, trycount, nexttrytime), response and cancel times, payment fields, and
 * the earchive flag, status and id. The class is a plain property bag; other code sets these
 * fields as an invoice is handled.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class effe_invoices
    {
        public int dbid { get; set; }
        public int status { get; set; }
        public int userid { get; set; }
        /// <summary>
        /// allowedusers, useridsread and useridsmarked are plain strings rather than child
        /// collections. Whatever user ids they hold must be encoded and parsed by the code that
        /// writes and reads them.
        /// </summary>
        public string allowedusers { get; set; }
        public int cust_supp { get; set; }
        /// <summary>
        /// tutar, exchangerate and odenecektutar are nullable doubles, so a missing amount reads as
        /// null rather than 0.
        /// </summary>
        public Nullable<double> tutar { get; set; }
        public Nullable<System.DateTime> tarih { get; set; }
        public string filename { get; set; }
        public short electronic { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int invoice_type_id { get; set; }
        public Nullable<int> cust_sup_id { get; set; }
        public Nullable<int> company_id { get; set; }
        public Nullable<int> senario_id { get; set; }
        public Nullable<int> cevap_suresi { get; set; }
        public string faturano { get; set; }
        public string aciklama { get; set; }
        public string gib_invoice_type { get; set; }
        public string erp_system { get; set; }
        public string erpuserref { get; set; }
        public string erpinvref { get; set; }
        public string invsource { get; set; }
        public string currencycode { get; set; }
        /// <summary>
        /// lockedby is nullable, so a new or unlocked row carries null here.
        /// </summary>
        public Nullable<int> lockedby { get; set; }
        public string uuid { get; set; }
        public byte[] xmlinvoice { get; set; }
        /// <summary>
        /// read_flag, archive_flag, schedule_flag and emailed_flag are non-nullable ints, so they
        /// read as 0 on a new instance.
        /// </summary>
        public int read_flag { get; set; }
        public int archive_flag { get; set; }
        public string despatchref { get; set; }
        public Nullable<System.DateTime> despatchdate { get; set; }
        public string reason { get; set; }
        public string accountrefno { get; set; }
        /// <summary>
        /// Non-nullable here, whereas company.processed is nullable.
        /// </summary>
        public int processed { get; set; }
        public string pin { get; set; }
        public string certkey { get; set; }
        public string lasterrormsg { get; set; }
        public int schedule_flag { get; set; }
        public Nullable<int> workflow_status { get; set; }
        public int emailed_flag { get; set; }
        public Nullable<double> exchangerate { get; set; }
        public Nullable<int> retrytype { get; set; }
        public string useridsread { get; set; }
        public string company_alias { get; set; }
        public string supplier_alias { get; set; }
        public string useridsmarked { get; set; }
        /// <summary>
        /// trycount and nexttrytime are both nullable; a row that was never retried can leave them
        /// null.
        /// </summary>
        public Nullable<int> trycount { get; set; }
        public Nullable<System.DateTime> nexttrytime { get; set; }
        public Nullable<int> response_type { get; set; }
        public Nullable<int> response_userid { get; set; }
        public Nullable<System.DateTime> response_datetime { get; set; }
        public Nullable<System.DateTime> cancel_datetime { get; set; }
        public Nullable<System.DateTime> lastpayment_date { get; set; }
        public string paymenttype { get; set; }
        public Nullable<double> odenecektutar { get; set; }
        /// <summary>
        /// The three earchive fields are nullable, so an invoice with no earchive data leaves them
        /// null.
        /// </summary>
        public Nullable<int> earchive_flag { get; set; }
        public Nullable<int> earchive_status { get; set; }
        public Nullable<int> earchive_id { get; set; }
    }
}
