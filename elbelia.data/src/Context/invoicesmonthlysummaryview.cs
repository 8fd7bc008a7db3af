/*
 * Entity class for monthly rows where yearmonth is a nullable DateTime. adet and tutar are
 * non-nullable, so the view must not return nulls for them.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicesmonthlysummaryview
    {
        public Nullable<int> company_id { get; set; }
        public int cust_supp { get; set; }
        public string cust_supp_desc { get; set; }
        public Nullable<System.DateTime> yearmonth { get; set; }
        public int adet { get; set; }
        public double tutar { get; set; }
    }
}
