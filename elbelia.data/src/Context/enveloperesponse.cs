/*
 * Entity class for the enveloperesponse set, holding a binary response body with an optional
 * numeric code and a message. code and respenvid are nullable, so values that were never set read
 * back as null.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class enveloperesponse
    {
        public int dbid { get; set; }
        public int seq { get; set; }
        public byte[] responsexml { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public Nullable<int> code { get; set; }
        public string msg { get; set; }
        public Nullable<int> respenvid { get; set; }
    }
}
