/*
 * Ledger document kinds 0 to 7, with None as the default. The Berat forms put Kebir at 3 and
 * Yevmiye at 4, while the GIB forms reverse that order with Yevmiye at 5 and Kebir at 6.
 */
namespace elbelia.common.Enums
{
    public enum LedgerType
    {
        [EnumDescription("None")]
        None = 0,

        [EnumDescription("Kebir")]
        Kebir = 1,

        [EnumDescription("Yevmiye")]
        Yevmiye = 2,

        [EnumDescription("Kebir Berat")]
        KebirBerat = 3,

        [EnumDescription("Yevmiye Berat")]
        YevmiyeBerat = 4,

        [EnumDescription("Yevmiye Berat GIB")]
        YevmiyeBeratGIB = 5,

        [EnumDescription("Kebir Berat GIB")]
        KebirBeratGIB = 6,

        [EnumDescription("Defter Raporu")]
        LedgerReport = 7,

    }
}
