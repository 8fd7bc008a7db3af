/*
 * Entity class for return lines with dbid and seq fields, a reason, and double amount and
 * quantity. Doubles carry binary floating-point rounding into any sums built from them.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoice_returns
    {
        public int dbid { get; set; }
        public int seq { get; set; }
        public string returnreason { get; set; }
        public double returnamount { get; set; }
        public double returnquantity { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
    }
}
