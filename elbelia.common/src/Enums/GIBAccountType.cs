/*
 * Two GİB account kinds, Kamu at 1 and Ozel at 2, with uppercase labels.
 */
namespace elbelia.common.Enums
{
    public enum GIBAccountType
    {
        [EnumDescription("KAMU")]
        Kamu = 1,
        [EnumDescription("OZEL")]
        Ozel = 2
    }
}
