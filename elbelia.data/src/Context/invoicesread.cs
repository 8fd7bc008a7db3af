/*
 * Entity class with the same four fields as invoicesmarked, kept as its own set.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicesread
    {
        public int dbid { get; set; }
        public int invoiceid { get; set; }
        public int userid { get; set; }
        public System.DateTime insert_datetime { get; set; }
    }
}
