/*
 * Flat list row for a supplier: name, city, vergi_no and vergi_dairesi, alias fields, registration
 * time and type, plus at most one company's id and name and an integer company_distinctcount.
 */
namespace elbelia.data.Context
{
    using System;

    public class supplierlistview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string city { get; set; }
        public string vergi_no { get; set; }
        public string vergi_dairesi { get; set; }
        public int active_flag { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        /// <summary>
        /// company_id is nullable, so a supplier row can appear with no company attached.
        /// </summary>
        public Nullable<int> company_id { get; set; }
        public string company_name { get; set; }
        public string gbalias { get; set; }
        public string pkalias { get; set; }
        public Nullable<System.DateTime> registertime { get; set; }
        public string type { get; set; }
        public int company_distinctcount { get; set; }
    }
}
