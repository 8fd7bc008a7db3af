/*
 * Entity class for approved XML stored as a byte array, with faturano, uuid and seq, and linked by
 * sign_dbid. approvedxmlchecksum is stored beside the bytes, but nothing here checks that the two
 * match.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invxmlapproved
    {
        public int dbid { get; set; }
        public System.DateTime invoicedate { get; set; }
        public int sign_dbid { get; set; }
        public byte[] approvedxml { get; set; }
        public string approvedxmlchecksum { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public string faturano { get; set; }
        public string uuid { get; set; }
        public int seq { get; set; }
    }
}
