/*
 * Entity class for a series per company and year that tracks lastserial and lastinvoicedate. Both
 * are nullable, so a series with no value yet reads as null, not zero.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_serial
    {
        public int dbid { get; set; }
        public string seri { get; set; }
        public int company_id { get; set; }
        public int source_system { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> lastinvoicedate { get; set; }
        public Nullable<int> lastserial { get; set; }
        public int year { get; set; }
    
        /// <summary>
        /// Virtual navigation to the related company, loaded lazily when proxies are enabled.
        /// company_id is the plain integer field beside it.
        /// </summary>
        public virtual company company { get; set; }
    }
}
