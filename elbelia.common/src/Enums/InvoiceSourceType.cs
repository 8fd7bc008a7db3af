/*
 * Record source. Values 1 to 5 name specific sources and Other sits at 10, so 0 and 6 to 9 match
 * no member.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceSourceType
    {

        [EnumDescription("Platform Değişikliği")] Migrated = 1,

        [EnumDescription("Konnektör")] Connector = 2,

        [EnumDescription("Müşteri Arşivi")] Archive = 3,

        [EnumDescription("GİB")] Gib = 4,
        
        [EnumDescription("Portal")] Portal = 5,

        [EnumDescription("Diğer")] Other = 10
    }
}
