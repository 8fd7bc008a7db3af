/*
 * Batch envelope operations as three request and response pairs. Each request sends a list of
 * envelope ids so one call covers many envelopes, and each response returns a single DataOperation
 * value for the whole batch rather than one result per id.
 */
using elbelia.common.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class EnvelopesArchiveRequest : BaseRequest
    {
        [DataMember]
        public List<int> EnvelopeIds { get; set; }

    }

    [DataContract]
    public class EnvelopesArchiveResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Status query follows the same shape: it takes ids in and returns one DataOperation, not a
    /// status per envelope.
    /// </summary>
    [DataContract]
    public class EnvelopesQueryStatusRequest : BaseRequest
    {
        [DataMember]
        public List<int> EnvelopeIds { get; set; }

    }

    [DataContract]
    public class EnvelopesQueryStatusResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Sending takes the same id list and reports the same single DataOperation.
    /// </summary>
    [DataContract]
    public class SendSystemEnvelopesRequest : BaseRequest
    {
        [DataMember]
        public List<int> EnvelopeIds { get; set; }

    }

    [DataContract]
    public class SendSystemEnvelopesResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

}
