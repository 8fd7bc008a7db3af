/*
 * Entity class linking invoice_id to envelope_id, with the envstatus for that pair. It has no dbid
 * field and no navigation properties, so related rows are reached by joining on the two ids.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoiceenvelope
    {
        public int invoice_id { get; set; }
        public int envelope_id { get; set; }
        public int envstatus { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
    }
}
