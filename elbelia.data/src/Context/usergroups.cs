/*
 * User group owned by one company, with name, active flag and audit stamps. Its three collections
 * hold the join records that tie it to roles, users and suppliers, and each of those records also
 * carries a company id.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class usergroups
    {
        /// <summary>
        /// All three join collections start as empty sets, so links can be added directly to a new
        /// group.
        /// </summary>
        public usergroups()
        {
            this.usergrouprole = new HashSet<usergrouprole>();
            this.userusergroup = new HashSet<userusergroup>();
            this.usergroupsupplier = new HashSet<usergroupsupplier>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public int company_id { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    
        public virtual ICollection<usergrouprole> usergrouprole { get; set; }
        public virtual ICollection<userusergroup> userusergroup { get; set; }
        public virtual ICollection<usergroupsupplier> usergroupsupplier { get; set; }
        public virtual company company { get; set; }
    }
}
