/*
 * PM is 0 and AM is 1, so default(Meridiem) is PM.
 */
namespace elbelia.common.Enums
{
    public enum Meridiem
    {
        [EnumDescription("Post Meridiem")]
        PM = 0,
        [EnumDescription("Ante Meridiem")]
        AM = 1
    }
}
