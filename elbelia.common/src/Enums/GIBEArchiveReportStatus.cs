/*
 * Report job progress: 0 is the waiting default, 1 to 5 are the working steps in order, and the
 * two outcomes sit apart at 10 and 100, outside the step range.
 */
namespace elbelia.common.Enums
{
    public enum GIBEArchiveReportStatus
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
