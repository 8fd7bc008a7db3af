/*
 * Flat row of a user group with its name, nullable active flag and owning company's id and name.
 */
namespace elbelia.data.Context
{
    using System;

    public class usergrouplistview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<int> active_flag { get; set; }
        public int company_id { get; set; }
        public string company_name { get; set; }
    }
}
