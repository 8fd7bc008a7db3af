/*
 * Send channel filter: paper is -1 and All is 0, so the default value means All. Value 3 is
 * unnamed between eArchive 2 and eArchiveInternetSales 4.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceSendType
    {
        [EnumDescription("Kağıt")] paper = -1,
        [EnumDescription("Tümü")] All = 0,
        [EnumDescription("e-Fatura")] eInvoice = 1,
        [EnumDescription("e-Arşiv")] eArchive = 2,
        [EnumDescription("Internet Satış")] eArchiveInternetSales = 4,
    }
}
