/*
 * Company group row with a name, an optional start_date/end_date window and audit stamps.
 * company_companygroup carries a companygroupid field of the same int type.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class company_group
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
    }
}
