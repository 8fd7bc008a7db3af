/*
 * Entity class for numbered sub-notes per company_id, with active_flag and an optional date
 * window. insert_datetime is declared last, but mapping is by name, so its position has no effect.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_subnote
    {
        public int dbid { get; set; }
        public int company_id { get; set; }
        public int subnote_no { get; set; }
        public string subnote { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
    }
}
