/*
 * Stores one field name and value pair with an active flag, grouped under the integer outgoing_id.
 */
namespace elbelia.data.Context
{
    public class outgoing_rules_d
    {
        public int dbid { get; set; }
        public int outgoing_id { get; set; }
        public string fieldname { get; set; }
        public string fieldvalue { get; set; }
        public int active_flag { get; set; }
    }
}
