/*
 * Activation states of a customer order: NoAction is 0 with an empty label, manual wait is 10,
 * automatic wait is 15, success is 20 and error is 99.
 */
namespace elbelia.common.Enums
{
    public enum CustomerOrderActivationStatus
    {
        [EnumDescription("")]
        NoAction = 0,
        [EnumDescription("Açılış Bekliyor")]
        WaitingManuelProcess = 10,
        [EnumDescription("Otomtik Açılış Bekliyor")]
        WaitingAutoProcess = 15,
        [EnumDescription("Başarılı")]
        Success = 20,
        [EnumDescription("Hatalı")]
        Error = 99
    }
}
