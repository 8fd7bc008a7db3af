/*
 * Describes one entry per firm, with display name, code, visibility, group and mandotary values
 * all kept as strings, plus a parent id, depth, order number and main group for placing it among
 * other entries.
 */
namespace elbelia.data.Context
{
    public class manuelinvoicecompvisibility
    {
        public string displayname { get; set; }
        public string code { get; set; }
        public string visible { get; set; }
        public string isgroup { get; set; }
        public string parentid { get; set; }
        public string mandotary { get; set; }
        public decimal firmid { get; set; }
        public decimal order_num { get; set; }
        public string maingroup { get; set; }
        public int depth { get; set; }
        public System.DateTime insertdate { get; set; }
        public System.DateTime updatedate { get; set; }
        public string lastuser { get; set; }
    }
}
