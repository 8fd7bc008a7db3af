/*
 * Lists seven tariff kinds with explicit values 0 to 6, each with a Turkish label. Because
 * EInvoice is 0, an unset field of this type reads as EInvoice.
 */
namespace elbelia.common.Enums
{
    public enum CounterTariffs
    {
        [EnumDescription("E-Fatura")]
        EInvoice = 0,

        [EnumDescription("E-Arşiv Fatura")]
        EArchive = 1,

        [EnumDescription("E-İrsaliye")]
        EDespatch = 2,

        [EnumDescription("E-SMM")]
        ESMM = 3,

        [EnumDescription("E-Müstahsil")]
        EMustahsil = 4,

        [EnumDescription("E-Bilet")]
        ETicket = 5,

        [EnumDescription("SMS")]
        SMS = 6
    }
}
