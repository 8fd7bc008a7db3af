/*
 * Single envelope lookup: the request holds an envelope id and the response returns the matching
 * EnvelopeEntity.
 */
using elbelia.data.entity.Envelope;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class EnvelopeRequest : BaseRequest
    {
        [DataMember]
        public int EnvelopeId { get; set; }
    }

    [DataContract]
    public class EnvelopeResponse : BaseResponse
    {
        [DataMember]
        public EnvelopeEntity Envelope { get; set; }

    }

}
