/*
 * Entity class for a summary view with cust_supp and status codes and their descriptions. adet,
 * tutar and company_id are nullable and must be null-checked before any arithmetic.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicesactionwaitingview
    {
        public int cust_supp { get; set; }
        public string cust_supp_desc { get; set; }
        public Nullable<int> status { get; set; }
        public string status_desc { get; set; }
        public Nullable<int> adet { get; set; }
        public Nullable<double> tutar { get; set; }
        public Nullable<int> company_id { get; set; }
    }
}
