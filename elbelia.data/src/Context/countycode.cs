/*
 * County lookup row that carries its own citycode and cityname copies next to code and desc. It
 * has both a string active and an int active_flag as separate fields.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class countycode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string citycode { get; set; }
        public string cityname { get; set; }
        public string active { get; set; }
        public int dbid { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
