/*
 * Entity class for binary content keyed by effe_invoice_id, stored with its file name, content
 * type and checksum. Nothing here computes contentchksum or checks it against content. isvalid and
 * active_flag are plain ints.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invexternalcontent
    {
        public int dbid { get; set; }
        public int effe_invoice_id { get; set; }
        public byte[] content { get; set; }
        public string contentfilename { get; set; }
        public string contenttype { get; set; }
        public string contentchksum { get; set; }
        public int isvalid { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
