/*
 * Entity class for fieldname and fieldvalue pairs, tied to a parent row through incoming_id.
 */
namespace elbelia.data.Context
{
    public partial class incoming_rules_d
    {
        public int dbid { get; set; }
        public int incoming_id { get; set; }
        public string fieldname { get; set; }
        public string fieldvalue { get; set; }
        public int active_flag { get; set; }
    }
}
