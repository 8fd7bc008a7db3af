/*
 * Report row for a company_id, reportyear and reportmonth, numbered by reportsequence. It holds
 * the report bytes both as content and as contentsigned, along with sent, sign and retry
 * bookkeeping.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class earchivereport
    {
        public int dbid { get; set; }
        public int reportyear { get; set; }
        public int reportmonth { get; set; }
        public int company_id { get; set; }
        /// <summary>
        /// reportyear, reportmonth, reportsequence and invoicecount are non-nullable and read as 0
        /// on a new instance until assigned.
        /// </summary>
        public int reportsequence { get; set; }
        public int invoicecount { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public Nullable<int> insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<int> update_user { get; set; }
        public Nullable<System.DateTime> sent_datetime { get; set; }
        public Nullable<int> status { get; set; }
        public string status_desc { get; set; }
        /// <summary>
        /// Both retry fields are nullable, so a report that has never been retried can leave them
        /// unset.
        /// </summary>
        public Nullable<int> nexttry_count { get; set; }
        public Nullable<System.DateTime> nexttry_datetime { get; set; }
        public Nullable<int> active_flag { get; set; }
        /// <summary>
        /// content and contentsigned are separate arrays, and sign_datetime records when the signed
        /// form was set.
        /// </summary>
        public byte[] content { get; set; }
        public byte[] contentsigned { get; set; }
        public string lasterrormsg { get; set; }
        public string reportname { get; set; }
        public Nullable<System.DateTime> sign_datetime { get; set; }
    }
}
