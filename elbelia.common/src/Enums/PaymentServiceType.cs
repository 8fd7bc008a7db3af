/*
 * Billing modes 1 and 2, with no 0 member.
 */
namespace elbelia.common.Enums
{
    public enum PaymentServiceType
    {
        [EnumDescription("Aylık Ödemeli")]
        Postpaid = 1,
        [EnumDescription("Kontörlü")]
        Prepaid = 2,
    }
}
