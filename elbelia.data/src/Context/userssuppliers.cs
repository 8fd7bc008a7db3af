/*
 * Join record linking a user to a supplier with an optional company id, an active flag and audit
 * stamps, and navigation properties to the linked users, suppliers and company objects.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class userssuppliers
    {
        public int user_id { get; set; }
        public int supplier_id { get; set; }
        public Nullable<int> company_id { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    
        public virtual users users { get; set; }
        public virtual suppliers suppliers { get; set; }
        public virtual company company { get; set; }
    }
}
