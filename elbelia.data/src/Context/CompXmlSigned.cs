/*
 * One stored row of signed XML data: a dbid and seq, a certificationserial and requesttype, two
 * binary XML payloads, certkey and pin strings, and the insert/update audit stamps that most
 * entities here share.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class compxmlsigned
    {
        public int dbid { get; set; }
        public int seq { get; set; }
        public string certificationserial { get; set; }
        public string requesttype { get; set; }
        public byte[] signedxml1 { get; set; }
        public byte[] signedxml2 { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public string certkey { get; set; }
        public int active_flag { get; set; }
        public string pin { get; set; }
    }
}
