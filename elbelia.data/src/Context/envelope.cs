/*
 * Plain Entity Framework entity for the envelope set on the hmefaturaEntities context, with no
 * logic of its own. Every rule about its values comes from the database mapping and from the code
 * that uses it. Being partial, it can be extended in another file without editing these generated
 * properties.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class envelope
    {
        public int dbid { get; set; }
        public System.DateTime envelopedate { get; set; }
        public string envelopeuuid { get; set; }
        /// <summary>
        /// The binary payload is read and written as a raw byte array. Nothing in this class
        /// compresses or decompresses it, or checks it against checksum.
        /// </summary>
        public byte[] envelopexmlzip { get; set; }
        public string checksum { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int company_id { get; set; }
        public int cust_sup_id { get; set; }
        public int cust_sup { get; set; }
        public string envname { get; set; }
        public int envstatus { get; set; }
        public string envelopetype { get; set; }
        public int active_flag { get; set; }
        public int archive_flag { get; set; }
        public Nullable<System.DateTime> envdate { get; set; }
        public string elementtype { get; set; }
        public int trycount { get; set; }
        /// <summary>
        /// Nullable, unlike most of the dates here, so a row may hold no value. Test HasValue
        /// before comparing it with a time.
        /// </summary>
        public Nullable<System.DateTime> nexttrytime { get; set; }
        public Nullable<int> envrecid { get; set; }
        public Nullable<int> sysrespid { get; set; }
        public Nullable<System.DateTime> schedule { get; set; }
        public Nullable<int> counter_flag { get; set; }
        public string envstatusmessage { get; set; }
        public string useridsread { get; set; }
        public string company_alias { get; set; }
        public string supplier_alias { get; set; }
        public string envsource { get; set; }
        public string lasterrormsg { get; set; }
    }
}
