/*
 * Payment row for a company_id. It carries banka_* strings, including the SWIFT and IBAN, a
 * para_birimi string, an optional start_date/end_date window and audit stamps. The class itself
 * does not require end_date to fall after start_date.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class company_payment
    {
        public int dbid { get; set; }
        public int company_id { get; set; }
        public string banka_adi { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public string banka_sube { get; set; }
        public string banka_hesapno { get; set; }
        public string banka_swift { get; set; }
        public string banka_iban { get; set; }
        public string para_birimi { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
    }
}
