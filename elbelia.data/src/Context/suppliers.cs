/*
 * Supplier record with tax, address, contact and alias details, validity dates, audit stamps and
 * ids for company, company group, approver and invoice scenario. Users and user groups reach a
 * supplier through the userssuppliers and usergroupsupplier join records held in its two
 * collections. Each join record carries its own company id and active flag alongside the
 * supplier's own company_id.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class suppliers
    {
        /// <summary>
        /// Both join collections start as empty sets, so links can be added to a new supplier
        /// without a null check.
        /// </summary>
        public suppliers()
        {
            this.usergroupsupplier = new HashSet<usergroupsupplier>();
            this.userssuppliers = new HashSet<userssuppliers>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public string vergi_dairesi { get; set; }
        public string vergi_no { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        /// <summary>
        /// start_date and end_date are non-nullable here, while the insert and update times may be
        /// null.
        /// </summary>
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string code { get; set; }
        /// <summary>
        /// electronic is a short, matching the field of the same name on outgoing_rules.
        /// </summary>
        public short electronic { get; set; }
        public int approver_id { get; set; }
        public string responsible_name { get; set; }
        public string responsible_email { get; set; }
        public int invoice_scenairo_id { get; set; }
        public string adres { get; set; }
        public int company_id { get; set; }
        public int company_group_id { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string country { get; set; }
        public string responsible_name_satis { get; set; }
        public string responsible_email_satis { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public string weburi { get; set; }
        public string gibtype { get; set; }
        public Nullable<System.DateTime> gibregister { get; set; }
        public string KEP_email { get; set; }
        /// <summary>
        /// is_visible is nullable, so readers must handle a missing value as well as any set one.
        /// </summary>
        public Nullable<int> is_visible { get; set; }
        /// <summary>
        /// These code fields sit beside the city, county and country names; nothing in this class
        /// keeps the two in step.
        /// </summary>
        public string citycode { get; set; }
        public string countycode { get; set; }
        public string countrycode { get; set; }
        public string mersisno { get; set; }
        public string tsicilno { get; set; }
        public string isletmemerkezino { get; set; }
    
        public virtual ICollection<usergroupsupplier> usergroupsupplier { get; set; }
        public virtual ICollection<userssuppliers> userssuppliers { get; set; }
    }
}
