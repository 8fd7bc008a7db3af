/*
 * Product states of a customer order. They use the same five values as
 * CustomerOrderActivationStatus (0, 10, 15, 20 and 99), so a cast between the two enums keeps the
 * same-named state.
 */
namespace elbelia.common.Enums
{
    public enum CustomerOrderProductStatus
    {
        [EnumDescription("")]
        NoAction = 0,
        [EnumDescription("Açılış Bekliyor")]
        WaitingManuelProcess = 10,
        [EnumDescription("Otomtik Açılış Bekliyor")]
        WaitingAutoProcess = 15,
        [EnumDescription("Tamamlandı")]
        Success = 20,
        [EnumDescription("Hatalı")]
        Error = 99
    }
}
