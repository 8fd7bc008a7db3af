/*
 * Entity class recording an invoiceid and userid pair with its insert time; it has the same shape
 * as invoicesread.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicesmarked
    {
        public int dbid { get; set; }
        public int invoiceid { get; set; }
        public int userid { get; set; }
        public System.DateTime insert_datetime { get; set; }
    }
}
