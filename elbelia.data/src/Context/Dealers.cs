/*
 * Dealer row under a distributor_id that owns a collection of dealerusers join rows. The
 * constructor seeds that collection with an empty HashSet, so a new dealer enumerates zero users
 * without a null check. The collection is virtual so a proxy can load it lazily.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class dealers
    {
        public dealers()
        {
            this.dealerusers = new HashSet<dealerusers>();
        }
    
        public int dbid { get; set; }
        public string title { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public int distributor_id { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
    
        public virtual ICollection<dealerusers> dealerusers { get; set; }
    }
}
