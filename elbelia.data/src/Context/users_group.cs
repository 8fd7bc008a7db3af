/*
 * Named users group with an active flag, optional validity dates and audit stamps, whose
 * group_users collection holds its link records to users.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class users_group
    {
        /// <summary>
        /// group_users starts as an empty set, so members can be added right away.
        /// </summary>
        public users_group()
        {
            this.group_users = new HashSet<group_users>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
    
        public virtual ICollection<group_users> group_users { get; set; }
    }
}
