/*
 * Contract signing states at 0, 10 and 20: new, signed by the integrator, and signed by the
 * customer.
 */
namespace elbelia.common.Enums
{
    public enum CustomerContractStatus
    {
        [EnumDescription("Yeni")]
        New = 0,

        [EnumDescription("Entegratör İmzaladı")]
        SignedByIntegrator = 10,

        [EnumDescription("Müşteri İmzaladı")]
        SignedByCustomer = 20
    }
}
