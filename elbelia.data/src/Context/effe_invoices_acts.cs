/*
 * Action log row recording an integer action against an invoice_id, with the inserting user and
 * time and no update stamps.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class effe_invoices_acts
    {
        public int dbid { get; set; }
        public int invoice_id { get; set; }
        public int action { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
    }
}
