/*
 * Two UBL versions; EnumDescription holds the dotted version text, and zero is 1.0.
 */
namespace elbelia.common.Enums
{
    public enum UblVersion
    {
        [EnumDescription("1.0")]
        Ubl_1_0 = 0,
        [EnumDescription("1.2")]
        Ubl_1_2 = 1
    }
}
