/*
 * One means enabled, zero cancelled and minus one barred; the default zero is Cancelled.
 */
namespace elbelia.common.Enums
{
    public enum UserStatus
    {
        [EnumDescription("Aktif Kullanıcı")]
        Enabled = 1,
        [EnumDescription("İptal Edilmiş")]
        Cancelled = 0,
        [EnumDescription("Erişimi Engellenmiş")]
        Barred = -1
    }
}
