/*
 * Company list row: a subset of company columns plus registertime, gbaliastime and pkaliastime,
 * which company itself lacks. All three are nullable, so a row without those times still
 * materializes.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class companylistforsupplierview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string city { get; set; }
        public string vergi_no { get; set; }
        public string vergi_dairesi { get; set; }
        public int active_flag { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public Nullable<System.DateTime> registertime { get; set; }
        public Nullable<System.DateTime> gbaliastime { get; set; }
        public Nullable<System.DateTime> pkaliastime { get; set; }
        public int gibaccounttype { get; set; }
        public int gibstatus { get; set; }
    }
}
