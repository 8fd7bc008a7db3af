/*
 * Numbers the menu sections from 0 to 22 in one unbroken run, each with a Turkish display text in
 * EnumDescription. Every value is written out, so reordering lines leaves the numbers intact, but
 * a new entry must take a free number such as 23.
 */
namespace elbelia.common.Enums
{
    public enum ToggleMenus
    {
        [EnumDescription("Anasayfa")]
        Home = 0,
        [EnumDescription("Sistem Yönetimi")]
        System = 1,
        [EnumDescription("Hesap Yönetim")]
        Support = 2,
        [EnumDescription("Tanımlar")]
        Definition = 3,
        [EnumDescription("Gelen Fatura")]
        IncomingInvoices = 4,
        [EnumDescription("Giden Fatura")]
        OutgoingInvoices = 5,
        [EnumDescription("Taslak Fatura")]
        ManualInvoice = 6,
        [EnumDescription("Müşteri Yönetimi")]
        Crm = 7,
        [EnumDescription("Sözleşme Yönetimi")]
        Contract = 8,
        [EnumDescription("Bayi Yönetimi")]
        Dealer = 9,
        [EnumDescription("Bulut Konnektör Yönetimi")]
        CCManagement = 10,
        [EnumDescription("Bulut Kollektör Yönetimi")]
        CLManagement = 11,
        [EnumDescription("Dönem Sonu Değişikliği")]
        CCDbRevision = 12,
        [EnumDescription("Raporlar")]
        Report = 13,
        [EnumDescription("Ön Muhasebe")]
        Accounting = 14,
        [EnumDescription("Gelen İrsaliye")]
        IncomingDespatches = 15,
        [EnumDescription("Giden İrsaliye")]
        OutgoingDespatches = 16,
        [EnumDescription("STS")]
        STS = 17,
        [EnumDescription("Giden SMM")]
        OutgoingSmm = 18,
        /// <summary>
        /// The name gib is lowercase, unlike its neighbours; a case-sensitive parse of member names
        /// must use gib, not Gib.
        /// </summary>
        [EnumDescription("GIB")]
        gib = 19,
        /// <summary>
        /// Exit is numbered like the other sections, so code that walks every member will list it
        /// alongside them.
        /// </summary>
        [EnumDescription("ÇIKIŞ")]
        Exit = 20,
        [EnumDescription("Arşive Yükle")]
        ArchiveAdd = 21,
        [EnumDescription("Giden MM")]
        OutgoingMm = 22
    }
}
