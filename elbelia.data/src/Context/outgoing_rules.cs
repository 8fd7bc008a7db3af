/*
 * Outgoing rule header naming a user id, invoice type and customer, scoped by company id, supplier
 * group id, title, order number and electronic value, with an active flag, optional validity dates
 * and audit stamps.
 */
namespace elbelia.data.Context
{
    using System;

    public class outgoing_rules
    {
        public int dbid { get; set; }
        /// <summary>
        /// userid is a string here, while the insert and update user fields are integers.
        /// </summary>
        public string userid { get; set; }
        public string invoicetype { get; set; }
        public string customer { get; set; }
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
        public string suppliergroupid { get; set; }
        public short electronic { get; set; }
    }
}
