/*
 * Entity class that holds both a string active field and an int active_flag, so code filtering for
 * active rows must pick one of them. code and desc are the lookup values.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invoicedquantitycode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string active { get; set; }
        public int dbid { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
