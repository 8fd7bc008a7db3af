/*
 * Report job progress with the same values as GIBEArchiveReportStatus: 0 waiting, 1 to 5 in step
 * order, then 10 for success and 100 for failure.
 */
namespace elbelia.common.Enums
{
    public enum GIBETicketReportStatus
    {
        [EnumDescription("Bekliyor")]
        New = 0,
        [EnumDescription("Rapor Başlatılıyor..")]
        Start = 1,
        [EnumDescription("Rapor Oluşturuluyor..")]
        Construct = 2,
        [EnumDescription("Rapor İmzalanıyor..")]
        Sign = 3,
        [EnumDescription("Rapor Gönderiliyor..")]
        Send = 4,
        [EnumDescription("Rapor Durumu Soruluyor..")]
        Query = 5,
        [EnumDescription("Raporlama Tamamlandı")]
        Success = 10,
        [EnumDescription("Raporlama Başarısız")]
        Failed = 100
    }
}
