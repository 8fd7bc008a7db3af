/*
 * Mail delivery services at 1 to 3. The member names are lowercase and their labels are uppercase.
 */
namespace elbelia.common.Enums
{
    public enum EmailService
    {
        [EnumDescription("SMTP")]
        tortabexsmtp = 1,

        [EnumDescription("EUROMSG")]
        euromsg = 2,

        [EnumDescription("JETMAIL")]
        jetmail = 3
    }
}
