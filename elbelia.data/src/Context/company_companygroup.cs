/*
 * Link row pairing a companyid with a companygroupid, plus an active_flag.
 */
namespace elbelia.data.Context
{
    public class company_companygroup
    {
        public int companyid { get; set; }
        public int companygroupid { get; set; }
        public int active_flag { get; set; }
    }
}
