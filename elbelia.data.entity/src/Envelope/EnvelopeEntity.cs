using System;

namespace elbelia.data.entity.Envelope
{
    /// <summary>
    /// One envelope sent to or received from GIB.
    /// </summary>
    public class EnvelopeEntity : BaseEntity
    {
    }
}
