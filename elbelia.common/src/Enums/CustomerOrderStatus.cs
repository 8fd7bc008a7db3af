/*
 * Approval states of a customer order: Draft is 0, Confirm is 20 and Reject is 99. Sent2Dealer at
 * 5 sits below the other pending state at 10.
 */
namespace elbelia.common.Enums
{
    public enum CustomerOrderStatus
    {
        [EnumDescription("Taslak")]
        Draft = 0,

        [EnumDescription("Bayi Onayda")]
        Sent2Dealer = 5,

        [EnumDescription("ZALMEZO Onayda")]
        Sent2ZALMEZO = 10,

        [EnumDescription("Onaylandı")]
        Confirm = 20,

        [EnumDescription("Onaylanmadı")]
        Reject = 99
    }
}
