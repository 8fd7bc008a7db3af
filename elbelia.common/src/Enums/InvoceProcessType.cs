/*
 * Invoice direction: OUT and IN are aliases equal to Outgoing 1 and Incoming 2, and 0 has no name.
 */
namespace elbelia.common.Enums
{
    public enum InvoceProcessType
    {
        [EnumDescription("Giden")] Outgoing = 1,
        [EnumDescription("Gelen")] Incoming = 2,
        [EnumDescription("Giden")] OUT = Outgoing,
        [EnumDescription("Gelen")] IN = Incoming
    }
}
