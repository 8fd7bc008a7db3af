/*
 * Entity class for per-date currency rates. selling and buying are nullable doubles, so a missing
 * rate reads as null rather than zero.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class exchange_info
    {
        public System.DateTime dateinfo { get; set; }
        public string currency_code { get; set; }
        public Nullable<double> selling { get; set; }
        public Nullable<double> buying { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
    }
}
