/*
 * Join record giving a user a role, with its own dbid, an active flag and audit stamps; company_id
 * is nullable here, unlike on usergrouprole, so a role can be given with no company.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class usersroles
    {
        public int dbid { get; set; }
        public int user_id { get; set; }
        public int role_id { get; set; }
        public Nullable<int> company_id { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    
        public virtual roles roles { get; set; }
        public virtual users users { get; set; }
        public virtual company company { get; set; }
    }
}
