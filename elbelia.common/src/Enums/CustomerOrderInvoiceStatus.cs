/*
 * Invoice states of a customer order at 0, 10, 20 and 30, and each carries a Turkish label through
 * EnumDescription.
 */
namespace elbelia.common.Enums
{
    public enum CustomerOrderInvoiceStatus
    {
        [EnumDescription("Taslak")]
        Draft = 0,
        [EnumDescription("Kesildi")]
        Signed = 10,
        [EnumDescription("Kısmi Tahsilat Yapıldı")]
        Confirm = 20,
        [EnumDescription("Tahsilat Tamamlandı")]
        Reject = 30
    }
}
