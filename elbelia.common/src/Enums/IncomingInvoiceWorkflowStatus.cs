/*
 * Three workflow stages in steps of ten. New, Responsed and Accounted are aliases equal to 10, 20
 * and 30, so either spelling stores and compares the same.
 */
namespace elbelia.common.Enums
{
    public enum IncomingInvoiceWorkflowStatus
    {
        [EnumDescription("İşleme Alınacak..")] IslemeAlinacak = 10,
        [EnumDescription("Muhasebeleşecek..")] Muhasebelesecek = 20,
        [EnumDescription("Tamamlandı")] Tamamlandi = 30,
        [EnumDescription("İşleme Alınacak..")] New = IslemeAlinacak,
        [EnumDescription("Muhasebeleşecek..")] Responsed = Muhasebelesecek,
        [EnumDescription("Tamamlandı")] Accounted = Tamamlandi,
    }
}
