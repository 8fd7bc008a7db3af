/*
 * Lists user roles as integers spaced by ten, with NoRole set apart at 99; each member carries a
 * Turkish text through EnumDescription.
 */
namespace elbelia.common.Enums
{
    public enum RoleTypes
    {
        [EnumDescription("Sistem Admin")]
        SystemAdmin = 10,

        [EnumDescription("Teknik")]
        HelpDesk = 20,

        [EnumDescription("Satış")]
        Sales = 30,

        [EnumDescription("Firma Kullanıcısı")]
        CompanyUser = 40,

        [EnumDescription("Konnektör Kullanıcısı")]
        Connector = 50,

        [EnumDescription("Yetkisiz")]
        NoRole = 99
    }
}
