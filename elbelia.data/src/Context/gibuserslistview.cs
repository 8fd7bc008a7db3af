/*
 * Entity class for the gibuserslistview set, holding a four-field subset of the gibefaturauser
 * columns.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gibuserslistview
    {
        public string identifier { get; set; }
        public string title { get; set; }
        public string type { get; set; }
        public System.DateTime registertime { get; set; }
    }
}
