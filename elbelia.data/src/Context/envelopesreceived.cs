/*
 * Entity class for the envelopesreceived set. Unlike envelope, its insert time and status are
 * nullable and it has no insert or update user columns. Code shared between the two classes must
 * therefore handle null dates and statuses.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class envelopesreceived
    {
        public int dbid { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public string envelopeuuid { get; set; }
        public string envname { get; set; }
        public Nullable<int> envstatus { get; set; }
        public byte[] envelopexmlzip { get; set; }
        public string checksum { get; set; }
        public string gbvkno { get; set; }
        public string gbalias { get; set; }
        public string rcvkno { get; set; }
        public string rcalias { get; set; }
        public string envelopetype { get; set; }
        public Nullable<System.DateTime> envdate { get; set; }
        public string elementtype { get; set; }
        public string envstatusmessage { get; set; }
    }
}
