using System;

namespace elbelia.data.entity.Envelope
{
    /// <summary>
    /// List row for an envelope.
    /// </summary>
    public class EnvelopeListEntity : BaseEntity
    {
    }
}
