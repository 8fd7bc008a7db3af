/*
 * Link row pairing a company_id with an invoice_type_id, plus an active_flag.
 */
namespace elbelia.data.Context
{
    public class company_invoice_type
    {
        public int company_id { get; set; }
        public int invoice_type_id { get; set; }
        public int active_flag { get; set; }
    }
}
