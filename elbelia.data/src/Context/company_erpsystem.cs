/*
 * Link row pairing a companyid with an erp_id, plus an active_flag.
 */
namespace elbelia.data.Context
{
    public class company_erpsystem
    {
        public int companyid { get; set; }
        public int erp_id { get; set; }
        public int active_flag { get; set; }
    }
}
