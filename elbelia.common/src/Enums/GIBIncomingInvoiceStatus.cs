/*
 * Received invoice states, numbered like the customer-answer part of GIBOutgoingInvoiceStatus: 11,
 * 13 to 15, and 17.
 */
namespace elbelia.common.Enums
{
    public enum GIBIncomingInvoiceStatus
    {
        [EnumDescription("Yanıt bekliyor")] WaitingResponse = 13,
        [EnumDescription("Müşteriye ulaşıyor..")] WaitingSystemResponse = 11,
        /// <summary>
        /// This member shares 13 with WaitingResponse, so the two names are one value. Turning 13
        /// back into a name may yield either.
        /// </summary>
        [EnumDescription("Yanıt bekliyor..")] WaitingResponseFromCustomer = 13,
        [EnumDescription("Kabul edildi")] CustomerAccepted = 14,
        [EnumDescription("Red edildi")] CustomerRejected = 15,
        [EnumDescription("İade edildi")] CustomerReturnedBack = 17,
    }
}
