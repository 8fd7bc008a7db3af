/*
 * Who signs and where: the integrator, the customer on a smart card, or the customer on an HSM, at
 * 1 to 3.
 */
namespace elbelia.common.Enums
{
    public enum ESignatureType
    {
        [EnumDescription("Entegratör İmzası")]
        IntegratorSignature = 1,
        [EnumDescription("Akıllı Kartta Müşteri İmzası")]
        CustomerSignatureOnUsb = 2,
        [EnumDescription("HSM'de Müşteri İmzası")]
        CustomerSignatureOnHsm = 3
    }
}
