/*
 * Roles of a customer contact, numbered 1 to 5 from Other upward. No member is 0, so
 * default(CustomerContactType) has no name.
 */
namespace elbelia.common.Enums
{
    public enum CustomerContactType
    {
        [EnumDescription("Firma Çalışanı")]
        Other = 1,

        [EnumDescription("Ön Muhasebe Yetkilisi")]
        Accounting,

        [EnumDescription("Operasyon Yetkilisi")]
        Operation,

        [EnumDescription("Resmi Muhasebe Yetkilisi")]
        OfficialAccounting,

        [EnumDescription("Resmi Yetkili")]
        Official
    }
}
