/*
 * Entity class for named invoice types with an active_flag and audit columns. Only the insert and
 * update times are nullable; the user ids are plain ints.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gib_invoice_type
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
