/*
 * Two workflow results, zero failed and one completed; DataError and Confirmed only alias these
 * values, so ToString may show either name.
 */
namespace elbelia.common.Enums
{
    public enum WorkFlowOperation
    {
        [EnumDescription("Hata oluştu")]
        Fail = 0,
        [EnumDescription("İşlem(ler) tamamlandı")]
        Completed = 1,
        [EnumDescription("Hata oluştu")]
        DataError = Fail,
        [EnumDescription("İşlem(ler) tamamlandı")]
        Confirmed = Completed
    }
}
