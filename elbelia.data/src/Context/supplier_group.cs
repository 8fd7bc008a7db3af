/*
 * Named supplier group with a type id, active flag and audit stamps; its start and end dates are
 * non-nullable, so every row carries both, while the insert and update times may be null.
 */
namespace elbelia.data.Context
{
    using System;

    public class supplier_group
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public int type_id { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
    }
}
