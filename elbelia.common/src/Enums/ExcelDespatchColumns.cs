/*
 * Names the columns of a despatch sheet, and each member carries a Turkish heading through
 * EnumDescription. Values follow by position from DespatchSendType at 0, except that Notes is
 * pinned at 22. DespatchReference ends the first run at 20, so 21 names nothing, and the last
 * member, Note, lands at 55. Each value depends on all earlier members, so inserting or removing
 * one shifts every later column.
 */
namespace elbelia.common.Enums
{
    public enum ExcelDespatchColumns
    {
        [EnumDescription("Gönderim Türü")]
        DespatchSendType = 0,

        [EnumDescription("GİB İrsaliye Senaryosu")]
        GIBScenario,

        [EnumDescription("GİB İrsaliye Türü")]
        GIBDespatchType,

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
        /// Nationality, PassportNo and PassportDate take 8 to 10. This pushes ReceiverAddress to
        /// 11, the same value it has in ExcelInvoiceColumns.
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

        [EnumDescription("İrsaliye Tarihi")]
        DespatchDate,

        [EnumDescription("İrsaliye No")]
        GIBDespatchNumber,

        [EnumDescription("Sipariş Numarası")]
        OrderReference,

        [EnumDescription("Sipariş Tarihi")]
        OrderDate,

        [EnumDescription("İrsaliye Numarası")]
        DespatchReference,

        /// <summary>
        /// Pinning Notes at 22 keeps values 0 to 20 and 22 to 29 the same as in
        /// ExcelInvoiceColumns, where 21 holds DespatchDate. Here DespatchDate is 16, the value
        /// InvoiceDate has there.
        /// </summary>
        [EnumDescription("Notlar")]
        Notes = 22,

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
        /// The two enums part here. ExcelInvoiceColumns has three item code columns at 30 to 32, so
        /// TaxExemptionCode is 30 here but 33 there, and every later despatch value is three lower
        /// than its invoice counterpart; for example, Note is 55 here and 58 there.
        /// </summary>
        [EnumDescription("Vergi Muafiyet Kodu (İstisna-Özel Matrah)")]
        TaxExemptionCode,

        [EnumDescription("Tevkifat Kodu")]
        WithHoldingCode,

        [EnumDescription("Tevkifat Oranı")]
        WithHoldingRate,

        /// <summary>
        /// DespatchLineOrder at 33 opens the line columns, which run to
        /// DespatchLineTaxInclusiveAmount at 42. The customs and transport columns follow from
        /// ProductTraceID at 43.
        /// </summary>
        [EnumDescription("Sıra No")]
        DespatchLineOrder,

        [EnumDescription("Mal/Hizmet")]
        DespatchLineProductAndServiceDescription,

        [EnumDescription("Miktar")]
        DespatchLineQuantity,

        [EnumDescription("Birim")]
        DespatchLineMeasureCode,

        [EnumDescription("Birim Fiyat")]
        DespatchLineUnitPrice,

        [EnumDescription("İndirim Oranı (%)")]
        DespatchLineDiscountRate,

        [EnumDescription("KDV Oranı (%)")]
        DespatchLine0015TaxRate,

        [EnumDescription("Kdv'siz Tutar")]
        DespatchLineTaxExclusiveAmount,

        [EnumDescription("İndirim Tutar")]
        DespatchLineDiscountAmount,

        [EnumDescription("Kdv'li Tutar")]
        DespatchLineTaxInclusiveAmount,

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
