/*
 * Pairs a relative page URI with a role name and an active flag.
 */
namespace elbelia.data.Context
{
    public class rolesforpages
    {
        public string relativepageuri { get; set; }
        public string rolename { get; set; }
        public int active_flag { get; set; }
    }
}
