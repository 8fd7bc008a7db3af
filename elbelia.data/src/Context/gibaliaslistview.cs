/*
 * Entity class for the gibaliaslistview set. Both times are non-nullable DateTime, so a null from
 * the source cannot be materialized into this class.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gibaliaslistview
    {
        public string identifier { get; set; }
        public string aliastype { get; set; }
        public string alias { get; set; }
        public System.DateTime aliastime { get; set; }
        public string title { get; set; }
        public string type { get; set; }
        public System.DateTime registertime { get; set; }
    }
}
