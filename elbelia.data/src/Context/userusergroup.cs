/*
 * Join record placing a user in a user group under a required company id, with an active flag and
 * audit stamps, and navigation properties to the linked usergroups, users and company objects.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class userusergroup
    {
        public int user_id { get; set; }
        public int usergroup_id { get; set; }
        public int company_id { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    
        public virtual usergroups usergroups { get; set; }
        public virtual users users { get; set; }
        public virtual company company { get; set; }
    }
}
