/*
 * Names the twenty-six columns of a simplified invoice sheet, and each member carries a Turkish
 * heading through EnumDescription. Only InvoiceSendType has an explicit value, so the values
 * follow declaration order from 0 to 25: Notes is 15, InvoiceLineOrder is 16 and
 * InvoiceLineTaxInclusiveAmount is 25.
 */
namespace elbelia.common.Enums
{
    public enum BasicExcelInvoiceColumns
    {
        [EnumDescription("Gönderim Türü")]
        InvoiceSendType = 0,

        [EnumDescription("GİB Fatura Senaryosu")]
        GIBScenario,

        [EnumDescription("GİB Fatura Türü")]
        GIBInvoiceType,

        [EnumDescription("Gönderici VKN/TCKN")]
        SenderTaxNumber,

        [EnumDescription("Alıcı VKN/TCKN")]
        ReceiverTaxNumber,

        [EnumDescription("Alıcı Unvan")]
        ReceiverName,

        [EnumDescription("Alıcı E-Posta Adresi")]
        ReceiverEmail,

        [EnumDescription("Alıcı Vergi Dairesi")]
        ReceiverTaxOffice,

        [EnumDescription("Alıcı Adres")]
        ReceiverAddress,

        [EnumDescription("Ülke")]
        ReceiverCountry,

        [EnumDescription("Ülke Kodu")]
        ReceiverCountryCode,

        [EnumDescription("İl")]
        ReceiverCity,

        [EnumDescription("İlçe")]
        ReceiverCounty,

        [EnumDescription("Fatura Tarihi")]
        InvoiceDate,

        [EnumDescription("Fatura No")]
        GIBInvoiceNumber,

        [EnumDescription("Notlar")]
        Notes,

        /// <summary>
        /// The line columns start here. These values do not line up with ExcelInvoiceColumns, which
        /// has extra receiver, order and delivery columns: InvoiceLineOrder is 16 here but 36
        /// there, so a cast between the two enums lands on a different column.
        /// </summary>
        [EnumDescription("Sıra No")]
        InvoiceLineOrder,

        [EnumDescription("Mal/Hizmet")]
        InvoiceLineProductAndServiceDescription,

        [EnumDescription("Miktar")]
        InvoiceLineQuantity,

        [EnumDescription("Birim")]
        InvoiceLineMeasureCode,

        [EnumDescription("Birim Fiyat")]
        InvoiceLineUnitPrice,

        [EnumDescription("İndirim Oranı (%)")]
        InvoiceLineDiscountRate,

        [EnumDescription("KDV Oranı (%)")]
        InvoiceLine0015TaxRate,

        [EnumDescription("Kdv'siz Tutar")]
        InvoiceLineTaxExclusiveAmount,

        [EnumDescription("İndirim Tutar")]
        InvoiceLineDiscountAmount,

        [EnumDescription("Kdv'li Tutar")]
        InvoiceLineTaxInclusiveAmount
    }
}
