/*
 * Two groups: 0 to 2 select a document scope, and 10 to 12 select response notifications. All and
 * AllResponseNotification share one description but differ in value.
 */
namespace elbelia.common.Enums
{
    public enum NotificationType
    {
        [EnumDescription("Tümü")] All = 0,
        [EnumDescription("e-Fatura")] eInvoice = 1,
        [EnumDescription("e-Arşiv")] eArchive = 2,
        [EnumDescription("Tümü")] AllResponseNotification = 10,
        [EnumDescription("Kabul")] eInvoiceAcceptResponseNotification = 11,
        [EnumDescription("Red")] eInvoiceRejectResponseNotification = 12,
    }
}
