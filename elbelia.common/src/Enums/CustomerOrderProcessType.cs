/*
 * Order handling kinds at 0, 10 and 20. Default is the zero value and Dealer is 10.
 */
namespace elbelia.common.Enums
{
    public enum CustomerOrderProcessType
    {
        [EnumDescription("Kendi")]
        Default = 0,

        [EnumDescription("Bayi")]
        Dealer = 10,

        [EnumDescription("ZALMEZO")]
        Zalmezo = 20
    }
}
