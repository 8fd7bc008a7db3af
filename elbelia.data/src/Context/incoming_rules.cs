/*
 * Entity class for rule rows scoped by companyid, with active_flag, an optional start_date to
 * end_date window and an orderno field. userid and supplier are strings here, unlike the int user
 * ids in the other classes.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class incoming_rules
    {
        public int dbid { get; set; }
        public string userid { get; set; }
        public string invoicetype { get; set; }
        public string supplier { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> start_date { get; set; }
        public Nullable<System.DateTime> end_date { get; set; }
        public int companyid { get; set; }
        public string title { get; set; }
        public int orderno { get; set; }
        public string saticiGrubu { get; set; }
        /// <summary>
        /// Declared as short, not int, so assigning an int value needs an explicit cast.
        /// </summary>
        public short electronic { get; set; }
    }
}
