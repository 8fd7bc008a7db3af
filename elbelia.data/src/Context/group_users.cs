/*
 * Entity class linking a groupid to a userid, with virtual navigation properties to the users and
 * users_group entities.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class group_users
    {
        public int dbid { get; set; }
        public int groupid { get; set; }
        public int userid { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
    
        /// <summary>
        /// Virtual so that Entity Framework can lazy-load the related row through a proxy when
        /// proxy creation is enabled.
        /// </summary>
        public virtual users users { get; set; }
        public virtual users_group users_group { get; set; }
    }
}
