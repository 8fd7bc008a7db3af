/*
 * Retry starting points 1 to 3, named for the serial, signing and enveloping steps; there is no 0
 * member.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceSendRetryType
    {
        [EnumDescription("Tekrar Seri No Al")] ReSerial = 1,
        [EnumDescription("Tekrar İmzala")] ReSign = 2,
        [EnumDescription("Tekrar Zarfla")] ReEnvelope = 3,
        
    }
}
