/*
 * History row holding a company's name, vergi_no and gib_status, with gib_request and gib_response
 * as text and an optional envelopeid.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class companystatushist
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string vergi_no { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public int gib_status { get; set; }
        public string gib_request { get; set; }
        public string gib_response { get; set; }
        public Nullable<int> envelopeid { get; set; }
    }
}
