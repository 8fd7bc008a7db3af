/*
 * Sales stages of a customer, from candidate to passive, in steps of ten from 10 to 60. No member
 * is 0, so the default value has no name.
 */
namespace elbelia.common.Enums
{
    public enum CustomerType
    {
        [EnumDescription("Aday")]
        New = 10,
        [EnumDescription("Ziyaret Edildi")]
        Visited = 20,
        [EnumDescription("Teklif Verildi")]
        Proposed = 30,
        [EnumDescription("Demo Yapılacak")]
        Demo = 40,
        [EnumDescription("Aktif")]
        Active = 50,
        [EnumDescription("Pasif")]
        Passive = 60
    }
}
