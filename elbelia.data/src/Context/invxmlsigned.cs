/*
 * Holds one signed XML entry: the signed content as raw bytes with a checksum string, the invoice
 * date, certificate serial and key, a sequence number, a pin, an active flag and required insert
 * and update stamps.
 */
namespace elbelia.data.Context
{
    using System;

    public class invxmlsigned
    {
        public int dbid { get; set; }
        public System.DateTime invoicedate { get; set; }
        public string certificationserial { get; set; }
        public byte[] signedxml { get; set; }
        public string signedxmlchecksum { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public string certkey { get; set; }
        public int seq { get; set; }
        public int active_flag { get; set; }
        public string pin { get; set; }
    }
}
