namespace elbelia.common.Enums
{
    /// <summary>
    /// Envelope states as stored in envstatus: 1300 is GİB's code for an envelope that reached
    /// its receiver.
    /// </summary>
    public enum EnvelopeOperations
    {
        [EnumDescription("Zarf alıcıya ulaştı")] EnvelopeDelivered = 1300,
    }
}
