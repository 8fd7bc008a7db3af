/*
 * Entity class shaped like invoice_type but without the invoicetype column. It holds a name,
 * active_flag, a nullable start_date and end_date, and audit fields.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_senario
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
