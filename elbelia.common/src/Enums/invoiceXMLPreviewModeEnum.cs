/*
 * One includes the stylesheet; the default zero means WithoutStylesheet, which has no description.
 */
namespace elbelia.common.Enums
{
    public enum invoiceXMLPreviewModeEnum
    {
        [EnumDescription("1")]
        WithStylesheet = 1,
        WithoutStylesheet = 0
    }
}
