/*
 * Entity class for message text tied to an invprocess_id, with a recchksum string that nothing
 * here computes.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class invprocessmessages
    {
        public int dbid { get; set; }
        public int invprocess_id { get; set; }
        public string message { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public string recchksum { get; set; }
    }
}
