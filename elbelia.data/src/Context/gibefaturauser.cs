/*
 * Entity class for the gibefaturauser set, identical field for field to gibefaturagbuser. Code
 * that copies rows between the two can map each property by name.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gibefaturauser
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
