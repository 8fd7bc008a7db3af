/*
 * Gives password-change outcomes four values, 0 to 3, and gives each value a second name with the
 * same number and label, so OK equals Success and Error equals DbError.
 */
namespace elbelia.common.Enums
{
    public enum ChangePasswordResults
    {
        [EnumDescription("Başarılı")]
        Success = 0,
        [EnumDescription("Verilen bilgiler hatalı")]
        InvalidData = 1,
        [EnumDescription("Zorunlu alanlar boş geçilemez")]
        EmptyData = 2,
        [EnumDescription("Veritabanı hatası veya erişimi yok")]
        DbError = 3,
        /// <summary>
        /// Because the aliases share numbers, ToString may return either name, and a switch cannot
        /// list both names of a pair as cases.
        /// </summary>
        [EnumDescription("Başarılı")]
        OK = Success,
        [EnumDescription("Verilen bilgiler hatalı")]
        NotMatching = InvalidData,
        [EnumDescription("Zorunlu alanlar boş geçilemez")]
        Missing = EmptyData,
        [EnumDescription("Veritabanı hatası veya erişimi yok")]
        Error = DbError
    }
}
