/*
 * Customer approval states with Turkish labels: Draft is 0, Sent is 10 and Confirm is 20.
 */
namespace elbelia.common.Enums
{
    public enum CustomerStatus
    {
        [EnumDescription("Taslak")]
        Draft = 0,
        [EnumDescription("Onayda")]
        Sent = 10,
        [EnumDescription("Onaylandı")]
        Confirm = 20
    }
}
