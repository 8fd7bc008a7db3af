/*
 * Status row pairing a company_id with an envelope_id, holding envstatus, requesttype and audit
 * stamps. It declares no dbid of its own.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class companyenvelope
    {
        public int company_id { get; set; }
        public int envelope_id { get; set; }
        public int envstatus { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public string requesttype { get; set; }
    }
}
