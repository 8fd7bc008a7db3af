/*
 * Report kinds are numbered 1 to 3 with no 0, so an unset value is not a named kind.
 */
namespace elbelia.common.Enums
{
    public enum GIBReportType
    {
        [EnumDescription("E-Arşiv Raporu")] GIBEArviceReport = 1,
        [EnumDescription("E-SMM Raporu")] GIBESmmReport = 2,
        [EnumDescription("E-MM Raporu")] GIBEMmReport = 3,
    }
}
