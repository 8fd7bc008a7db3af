/*
 * Join record linking a user group to a role under a required company id, with an active flag and
 * audit stamps; its navigation properties expose the linked roles, usergroups and company objects.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class usergrouprole
    {
        public int usergroup_id { get; set; }
        public int role_id { get; set; }
        public int company_id { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    
        public virtual roles roles { get; set; }
        public virtual usergroups usergroups { get; set; }
        public virtual company company { get; set; }
    }
}
