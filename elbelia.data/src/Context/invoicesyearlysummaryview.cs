/*
 * Entity class for yearly rows per senario_desc. year is a DateTime rather than an int, and every
 * numeric and date field is nullable.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicesyearlysummaryview
    {
        public Nullable<int> company_id { get; set; }
        public string senario_desc { get; set; }
        public Nullable<System.DateTime> year { get; set; }
        public Nullable<int> adet { get; set; }
        public Nullable<double> tutar { get; set; }
    }
}
