/*
 * Entity class whose desc is a byte array, not a string, so callers must encode and decode it
 * themselves. The other fields are a code, active_flag and audit columns.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class internalt1
    {
        public int dbid { get; set; }
        public string code { get; set; }
        public byte[] desc { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
    }
}
