/*
 * Base for every response contract. Its ResponseHeader echoes the request transaction id and adds
 * a response transaction id, user id, integer result and remark, defaulting to zero or null.
 */
using System;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class ResponseHeader
    {
        [DataMember]
        public Int64 requesttrxid = 0;
        [DataMember]
        public Int64 responsetrxid = 0;
        [DataMember]
        public int userid = 0;
        [DataMember]
        public int result = 0;
        [DataMember]
        public string remark = null;
    }

    [DataContract]
    public class BaseResponse
    {
        [DataMember]
        public ResponseHeader ResponseHeader;
    }
}
