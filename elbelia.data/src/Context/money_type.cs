/*
 * Named record with an active flag, optional start and end dates and audit stamps; the insert and
 * update times may be null while the matching user ids may not.
 */
namespace elbelia.data.Context
{
    using System;

    public class money_type
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
    }
}
