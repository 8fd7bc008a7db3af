/*
 * Declares the envelope WCF service, with five operations that list and fetch envelopes, archive
 * them, query their status and send system envelopes, each with its own request and response type.
 */
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    [ServiceContract]
    public interface IEnvelope
    {
        #region Envelope
            [OperationContract]
            EnvelopeListResponse GetEnvelopeList(EnvelopeListRequest request);

            [OperationContract]
            EnvelopeResponse GetEnvelope(EnvelopeRequest request);

            [OperationContract]
            EnvelopesArchiveResponse ArchiveEnvelopes(EnvelopesArchiveRequest request);

            [OperationContract]
            EnvelopesQueryStatusResponse QueryStatusEnvelopes(EnvelopesQueryStatusRequest request);

            [OperationContract]
            SendSystemEnvelopesResponse SendSystemEnvelopes(SendSystemEnvelopesRequest request);
        #endregion
    }
}
