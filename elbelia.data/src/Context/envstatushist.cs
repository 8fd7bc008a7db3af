/*
 * Entity class for status history rows, pairing dbid and seq with a status code, an optional
 * message, and the inserting user and time.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class envstatushist
    {
        public int dbid { get; set; }
        public int seq { get; set; }
        public int envstatus { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public string envstatusmessage { get; set; }
    }
}
