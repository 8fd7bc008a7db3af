/*
 * Entity class with the same seven fields as gibefaturauser, kept as a separate set on the
 * context. Rows written to one set do not appear in the other.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gibefaturagbuser
    {
        public string identifier { get; set; }
        public string alias { get; set; }
        public string title { get; set; }
        public string type { get; set; }
        public System.DateTime registertime { get; set; }
        public int active_flag { get; set; }
        public System.DateTime aliastime { get; set; }
    }
}
