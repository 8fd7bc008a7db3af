/*
 * Agency row under a company_id, with its own code, name and statik_ip and the same contact, alias
 * and address columns that company uses. It has no navigation property, so the owning company must
 * be looked up by that id.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class companyagency
    {
        public int dbid { get; set; }
        public int company_id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string statik_ip { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        /// <summary>
        /// Nullable here, whereas company.gibstatus is a non-nullable int that defaults to 0.
        /// </summary>
        public Nullable<int> gib_status { get; set; }
        public string yetkilikisi { get; set; }
        public string yetkilikisi_tel { get; set; }
        public string yetkilikisi_email { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public string address { get; set; }
        public string weburi { get; set; }
        public string KEP_email { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string country { get; set; }
    }
}
