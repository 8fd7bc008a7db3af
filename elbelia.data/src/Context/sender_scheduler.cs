/*
 * Scheduler entry whose time value is stored as text, with an active flag, optional validity dates
 * and audit stamps; this class neither parses nor checks the string.
 */
namespace elbelia.data.Context
{
    using System;

    public class sender_scheduler
    {
        public int dbid { get; set; }
        public string timevalue { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
    }
}
