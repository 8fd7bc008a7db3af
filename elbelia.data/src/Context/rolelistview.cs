/*
 * Flat read row that combines a role's fields with its role type's name and company-required
 * value; the last update time and user may both be null.
 */
namespace elbelia.data.Context
{
    using System;

    public class rolelistview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string title { get; set; }
        public int roletype_id { get; set; }
        public string roletype_name { get; set; }
        public int companyrequired { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<int> update_user { get; set; }
    }
}
