/*
 * Entity class for the erp_system set, with an integer erp_id. active_flag, together with the
 * nullable start_date and end_date, marks a validity window that no code here enforces.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class erp_system
    {
        public int erp_id { get; set; }
        public string erp_name_version { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public string code { get; set; }
    }
}
