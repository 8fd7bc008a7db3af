/*
 * Entity class for named invoice types with an integer invoicetype field, active_flag and an
 * optional start_date to end_date window. The class itself checks none of these values.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_type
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
        public int invoicetype { get; set; }
    }
}
