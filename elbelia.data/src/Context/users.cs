/*
 * User account with login data, contact details, validity dates, audit stamps and an optional
 * company. Roles, suppliers and user groups are reached through the usersroles, userssuppliers and
 * userusergroup join records held in its collections, while group_users, dealerusers and
 * distributorusers hold further link records. Roles can also attach to a user's groups through
 * usergrouprole, a path separate from usersroles.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class users
    {
        /// <summary>
        /// All six collections start as empty sets, so link records can be added to a new user
        /// without null checks.
        /// </summary>
        public users()
        {
            this.group_users = new HashSet<group_users>();
            this.userusergroup = new HashSet<userusergroup>();
            this.userssuppliers = new HashSet<userssuppliers>();
            this.usersroles = new HashSet<usersroles>();
            this.dealerusers = new HashSet<dealerusers>();
            this.distributorusers = new HashSet<distributorusers>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// insert_datetime is required here, while insert_user may be null.
        /// </summary>
        public System.DateTime insert_datetime { get; set; }
        public Nullable<int> insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<int> update_user { get; set; }
        public string password { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public string title { get; set; }
        public string department { get; set; }
        public string user_company { get; set; }
        public string email { get; set; }
        public Nullable<System.DateTime> lastlogin { get; set; }
        public short poweruser { get; set; }
        public string telefon { get; set; }
        /// <summary>
        /// companylist is a plain string kept beside the company_id link; nothing in this class
        /// relates the two.
        /// </summary>
        public string companylist { get; set; }
        public int pass_changed { get; set; }
        /// <summary>
        /// accesstoken is a nullable Guid, so a user may have no token set.
        /// </summary>
        public Nullable<System.Guid> accesstoken { get; set; }
        public string lastloginip { get; set; }
        public Nullable<int> company_id { get; set; }
        public int incinvemail_flag { get; set; }
    
        public virtual ICollection<group_users> group_users { get; set; }
        public virtual ICollection<userusergroup> userusergroup { get; set; }
        public virtual ICollection<userssuppliers> userssuppliers { get; set; }
        public virtual ICollection<usersroles> usersroles { get; set; }
        public virtual ICollection<dealerusers> dealerusers { get; set; }
        public virtual ICollection<distributorusers> distributorusers { get; set; }
        public virtual company company { get; set; }
    }
}
