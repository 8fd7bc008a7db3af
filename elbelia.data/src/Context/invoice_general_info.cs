/*
 * Entity class for a named text entry per company_id and type_id, with active_flag and an optional
 * start_date to end_date window. There are no navigation properties, so related rows are reached
 * only by joining on the ids.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_general_info
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string aciklama { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public int company_id { get; set; }
        public int type_id { get; set; }
    }
}
