
namespace elbelia.common.Enums
{
    /// <summary>
    /// Which type the account request does or is
    /// </summary>
    public enum AccountRequestType
    {
        /// <summary>
        /// Process Account Which onsends gib default direction
        /// </summary>
        [EnumDescription("PROCESSACCOUNT")]
        ProcessAccount = 1,

        /// <summary>
        /// Cancel Account Does opposite  on sends gib default direction
        /// </summary>
        [EnumDescription("CANCELACCOUNT")]
        CancelAccount = 0,

        /// <summary>
        /// Archive Process Account Which onsends gib archive direction
        /// </summary>
        [EnumDescription("ARCHIVEPROCESSACCOUNT")]
        ArchiveProcessAccount = 10 + ProcessAccount,

        /// <summary>
        /// Archive Cancel Account Does opposite  on sends gib archive direction
        /// </summary>
        [EnumDescription("ARCHIVECANCELACCOUNT")]
        ArchiveCancelAccount = 10 + CancelAccount,

        /// <summary>
        /// E-Archive Process Account Which onsends gib earchive direction
        /// </summary>
        [EnumDescription("EARCHIVEPROCESSACCOUNT")]
        EArchiveProcessAccount = 20 + ProcessAccount,

        /// <summary>
        /// E-Archive Cancel Account Does opposite  on sends gib earchive direction
        /// </summary>
        [EnumDescription("EARCHIVECANCELACCOUNT")]
        EArchiveCancelAccount = 20 + CancelAccount,

        /// <summary>
        /// E-Archive Archive Process Account Which onsends gib earchive direction via artchive
        /// </summary>
        [EnumDescription("EARCHIVEARCHIVEPROCESSACCOUNT")]
        EArchiveArchiveProcessAccount = 30 + ProcessAccount,

        /// <summary>
        /// E-Archive Archive Cancel Account Does opposite  on sends gib earchive direction via archive
        /// </summary>
        [EnumDescription("EARCHIVEARCHIVECANCELACCOUNT")]
        EArchiveArchiveCancelAccount = 30 + CancelAccount,

        /// <summary>
        /// Ticket Process Account Which onsends gib ticket direction
        /// </summary>
        [EnumDescription("ETICKETPROCESSACCOUNT")]
        ETicketProcessAccount = 40 + ProcessAccount,

        /// <summary>
        /// Ticket Cancel Account Does opposite  on sends gib ticket direction
        /// </summary>
        [EnumDescription("ETICKETCANCELACCOUNT")]
        ETicketCancelAccount = 40 + CancelAccount,

        /// <summary>
        /// Despatch Process Account Which onsends gib despatch direction
        /// </summary>
        [EnumDescription("EDESPATCHPROCESSACCOUNT")]
        EDespatchProcessAccount = 50 + ProcessAccount,

        /// <summary>
        /// Despatch Cancel Account Does opposite on sends gib despatch
        /// </summary>
        [EnumDescription("EDESPATCHCANCELACCOUNT")]
        EDespatchCancelAccount = 50 + CancelAccount,

        /// <summary>
        /// Despatch Archive Process Account Which onsends gib despatch direction
        /// </summary>
        [EnumDescription("EDESPATCHARCHIVEPROCESSACCOUNT")]
        EDespatchArchiveProcessAccount = 60 + ProcessAccount,

        /// <summary>
        /// Despatch Archive Cancel Account Does opposite on sends gib despatch
        /// </summary>
        [EnumDescription("EDESPATCHARCHIVECANCELACCOUNT")]
        EDespatchArchiveCancelAccount = 60 + CancelAccount,

        /// <summary>
        /// ESerbest Meslek Process Account Which onsends gib smm direction
        /// </summary>
        [EnumDescription("ESEVOUCHERPROCESSACCOUNT")]
        ESEVoucherProcessAccount = 70 + ProcessAccount,

        /// <summary>
        /// ESerbest Meslek Cancel Account Does opposite on sends gib smm
        /// </summary>
        [EnumDescription("ESEVOUCHERCANCELACCOUNT")]
        ESEVoucherCancelAccount = 70 + CancelAccount,

        /// <summary>
        /// E Perakende Process Account Which onsends gib electronic receipt direction
        /// </summary>
        [EnumDescription("EPRECEIPTPROCESSACCOUNT")]
        EPReceiptProcessAccount = 80 + ProcessAccount,

        /// <summary>
        /// E Perakende Cancel Account Does opposite on sends gib electronic receipt
        /// </summary>
        [EnumDescription("EPRECEIPTCANCELACCOUNT")]
        EPReceiptCancelAccount = 82
    }
}
