/*
 * Join row linking a distributor_id to a user_id. Both ends can also be reached through virtual
 * navigation properties, which Entity Framework can load on first access.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class distributorusers
    {
        public int distributor_id { get; set; }
        public int user_id { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
    
        public virtual distributors distributors { get; set; }
        public virtual users users { get; set; }
    }
}
