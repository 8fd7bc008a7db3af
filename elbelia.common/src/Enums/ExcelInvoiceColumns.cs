/*
 * Names the columns of a full invoice sheet, and each member carries a Turkish heading through
 * EnumDescription. Only InvoiceSendType has an explicit value, so each value is the member's
 * position, from 0 to 58. Receiver and passport fields run up to 15, dates and references start at
 * 16, and internet-sale details take 23 to 29. Line amounts take 36 to 45, and customs and
 * transport details run from 46 to Note at 58.
 */
namespace elbelia.common.Enums
{
    public enum ExcelInvoiceColumns
    {
        [EnumDescription("Gönderim Türü")]
        InvoiceSendType=0,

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

        /// <summary>
        /// The passport columns at 8 to 10 are absent from BasicExcelInvoiceColumns, so from
        /// ReceiverAddress onward the two enums disagree: ReceiverAddress is 11 here and 8 there.
        /// </summary>
        [EnumDescription("Uyruk")]
        Nationality,

        [EnumDescription("Pasaport Numarası")]
        PassportNo,

        [EnumDescription("Pasaportun Verildiği Tarih")]
        PassportDate,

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

        [EnumDescription("Sipariş Numarası")]
        OrderReference,

        [EnumDescription("Sipariş Tarihi")]
        OrderDate,

        [EnumDescription("İrsaliye Numarası")]
        DespatchReference,

        /// <summary>
        /// DespatchDate holds 21, the value that ExcelDespatchColumns leaves unnamed. As a result,
        /// Notes reaches 22 by position here, while the despatch enum sets it explicitly.
        /// </summary>
        [EnumDescription("İrsaliye Tarihi")]
        DespatchDate,

        [EnumDescription("Notlar")]
        Notes,

        [EnumDescription("Web Adresi")]
        InetSaleWebAddress,

        [EnumDescription("Ödeme Şekli")]
        InetSalePaymentMeans,

        [EnumDescription("Ödeme Tarihi")]
        InetSalePaymentDate,

        [EnumDescription("Ödeme Aracısı")]
        InetSalePaymentBroker,

        [EnumDescription("Gönderim Tarihi")]
        InetSaleShipmentDate,

        [EnumDescription("Gönderiyi Taşıyan İsmi veya Unvanı")]
        InetSaleShipmentCourierName,

        [EnumDescription("Gönderiyi Taşıyan VKN veya TCKN")]
        InetSaleShipmentCourierTaxNumber,

        /// <summary>
        /// These three item code columns, 30 to 32, have no despatch counterpart. They push
        /// TaxExemptionCode to 33 and put every later column three above its ExcelDespatchColumns
        /// value.
        /// </summary>
        [EnumDescription("Üretici Ürün Kodu")]
        ManufacturersItemIdentification,

        [EnumDescription("Alıcı Ürün Kodu")]
        BuyersItemIdentification,

        [EnumDescription("Satıcı Ürün Kodu")]
        SellersItemIdentification,

        [EnumDescription("Vergi Muafiyet Kodu (İstisna-Özel Matrah)")]
        TaxExemptionCode,

        [EnumDescription("Tevkifat Kodu")]
        WithHoldingCode,

        [EnumDescription("Tevkifat Oranı")]
        WithHoldingRate,

        /// <summary>
        /// InvoiceLineOrder is 36 here, 16 in BasicExcelInvoiceColumns and 33 in
        /// ExcelDespatchColumns, so matching line columns across these enums by number picks a
        /// different column.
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
        InvoiceLineTaxInclusiveAmount,

        /// <summary>
        /// The customs and transport columns from 46 onward carry the same headings as the despatch
        /// enum's columns from 43 onward. This includes Note, whose heading refers to the brand of
        /// the goods' package.
        /// </summary>
        [EnumDescription("Mal hizmet satırları için gümrük takip no")]
        ProductTraceID,

        [EnumDescription("Eşyanın Teslim ve Bedelinin Ödeme Yeri")]
        DeliveryAddress,

        [EnumDescription("Teslim Şartı")]
        DeliveryTerms,

        [EnumDescription("GTİP No")]
        GtipNo,

        [EnumDescription("Eşyanın Gönderilme Şekli")]
        TransportModeCode,

        [EnumDescription("Eşyanın bulunduğu kabın numarası")]
        ActualPackageId,

        [EnumDescription("Eşyanın Bulunduğu Kabın Cinsi ve Nevi")]
        ActualPackagePackagingTypeCode,

        [EnumDescription("Eşyanın bulunduğu kabın adedi")]
        ActualPackageQuantity,

        [EnumDescription("Eşyanın gönderilme şekli havayolu ise detayları")]
        AirTransport,

        [EnumDescription("Eşyanın gönderilme şekli denizyolu ise detayları")]
        MaritimeTransport,

        [EnumDescription("Eşyanın gönderilme şekli demiryolu ise detayları")]
        RailTransport,

        [EnumDescription("Eşyanın gönderilme şekli karayolu ise detayları")]
        RoadTransport,

        [EnumDescription("Eşyanın bulunduğu kabın markası")]
        Note
    }
}
