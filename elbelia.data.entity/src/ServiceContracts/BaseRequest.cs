/*
 * Base for every request contract, carrying a RequestHeader whose transaction id starts at zero;
 * the header field itself stays null until set.
 */
using System;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class RequestHeader
    {
        [DataMember]
        public Int64 requesttrxid = 0;
    }

    [DataContract]
    public class BaseRequest
    {
        [DataMember]
        public RequestHeader RequestHeader;
    }
}
