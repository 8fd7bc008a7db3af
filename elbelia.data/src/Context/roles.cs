/*
 * Role with name, title, active flag, optional validity dates and audit stamps, belonging to one
 * role type through roletype_id and linked to user groups and users through usergrouprole and
 * usersroles join records.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class roles
    {
        /// <summary>
        /// Starts both join collections as empty sets, so links can be added to a new role without
        /// a null check.
        /// </summary>
        public roles()
        {
            this.usergrouprole = new HashSet<usergrouprole>();
            this.usersroles = new HashSet<usersroles>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public Nullable<int> insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<int> update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public string title { get; set; }
        public int roletype_id { get; set; }
    
        public virtual roletypes roletypes { get; set; }
        public virtual ICollection<usergrouprole> usergrouprole { get; set; }
        public virtual ICollection<usersroles> usersroles { get; set; }
    }
}
