/*
 * Login outcomes 0 to 5, with Success 0 as the default. OK, Failed, Missing and Error are aliases
 * of existing values, so a comparison against either name gives the same result. InactiveUser and
 * AccessDisabled have no alias.
 */
namespace elbelia.common.Enums
{
    public enum LoginResults
    {
        [EnumDescription("Başarılı")]
        Success = 0,
        [EnumDescription("Kullanıcı veya şifre hatalı")]
        InvalidLogin = 1,
        [EnumDescription("Kulanıcı aktif değil")]
        InactiveUser = 2,
        [EnumDescription("Portal erişimi engellendi")]
        AccessDisabled = 3,
        [EnumDescription("Kullanıcı ve şifre boş olamaz")]
        EmptyUserOrNamePass = 4,
        [EnumDescription("Veritabanı hatası veya erişimi yok")]
        DbError = 5,
        [EnumDescription("Başarılı")]
        OK = Success,
        [EnumDescription("Kullanıcı veya şifre hatalı")]
        Failed = InvalidLogin,
        [EnumDescription("Kullanıcı ve şifre boş olamaz")]
        Missing = EmptyUserOrNamePass,
        [EnumDescription("Veritabanı hatası veya erişimi yok")]
        Error = DbError,
    }
}
