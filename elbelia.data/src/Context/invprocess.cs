/*
 * Entity class for one process step on an effe_invoice_id, recording the from and to user and
 * system ids, a process_id, a status_id and the process time. Every field is non-nullable, so any
 * int left unset is saved as 0.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invprocess
    {
        public int dbid { get; set; }
        public int effe_invoice_id { get; set; }
        public int from_user_id { get; set; }
        public int from_system_id { get; set; }
        public int to_user_id { get; set; }
        public int to_system_id { get; set; }
        public System.DateTime process_datetime { get; set; }
        public int process_id { get; set; }
        public int status_id { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
