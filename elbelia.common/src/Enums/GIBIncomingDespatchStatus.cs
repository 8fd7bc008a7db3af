/*
 * Status of a received despatch, declared out of numeric order. Its numbers 11, 13, 14, 15 and 17
 * match the same-named outgoing despatch states.
 */
namespace elbelia.common.Enums
{
    public enum GIBIncomingDespatchStatus
    {
        [EnumDescription("Yanıt bekliyor")] WaitingResponse = 13,
        [EnumDescription("Müşteriye ulaşıyor..")] WaitingSystemResponse = 11,
        [EnumDescription("Kabul edildi")] CustomerAccepted = 14,
        [EnumDescription("Red edildi")] CustomerRejected = 15,
        [EnumDescription("Kısmi Kabul edildi")] CustomerPartialAccepted = 17,
    }
}
