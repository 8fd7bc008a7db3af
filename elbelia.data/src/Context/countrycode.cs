/*
 * Country lookup row with code and desc. It has both a string active and an int active_flag, which
 * are independent fields.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class countrycode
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
