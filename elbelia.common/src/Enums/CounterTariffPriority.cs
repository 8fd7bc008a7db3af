/*
 * Three tariff priority levels at 10, 20 and 30, with gaps that leave room for values in between.
 */
namespace elbelia.common.Enums
{
    public enum CounterTariffPriority
    {
        [EnumDescription("Firmaya Özel")]
        Company = 10,

        [EnumDescription("Kampanya")]
        Campaign = 20,

        [EnumDescription("E-İrsaliye")]
        General = 30
    }
}
