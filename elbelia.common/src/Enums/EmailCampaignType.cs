/*
 * Kinds of notification e-mail, each with a Turkish title through EnumDescription. Only the first
 * member has a value, so the rest follow by position from 1 to 24: EmailCancelledEArchiveInvoice
 * is 2, EmailForgotPassword is 16 and EmailCreatedMMManually is 24. Inserting a kind anywhere but
 * the end renumbers every member after it.
 */
namespace elbelia.common.Enums
{
    public enum EmailCampaignType
    {
        [EnumDescription("E-Arşiv Fatura Gönderim Bildirimi")]
        EmailCreatedEArchiveInvoice = 1,

        [EnumDescription("E-Arşiv Fatura İptal Bildirimi")]
        EmailCancelledEArchiveInvoice,

        [EnumDescription("Manuel Fatura Gönderim Bildirimi")]
        EmailCreatedInvoiceManually,

        [EnumDescription("E-Fatura Yanıt Bildirimi")]
        EmailCreatedInvoiceResponse,

        [EnumDescription("Gelen Fatura Bildirimi")]
        EmailIncomingInvoice,

        [EnumDescription("Ulaşmayan E-Fatura Bildirimi")]
        EmailOutgoingErroredInvoice,

        [EnumDescription("E-SMM Gönderim Bildirimi")]
        EmailCreatedSMM,

        [EnumDescription("E-SMM İptal Bildirimi")]
        EmailCancelledSMM,

        /// <summary>
        /// Values 9 and 10 cover company registration and account activation, 11 is the
        /// remaining-counter warning, and 12 to 15 are order notices to the customer and to
        /// technical staff.
        /// </summary>
        [EnumDescription("Firma Açılışı Mail Bildirimi")]
        EmailCompanyConfirmGIBRegistration,

        [EnumDescription("Hesap Aktivasyon Mail Bildirimi")]
        EmailCompanyGIBProcessAccount,

        [EnumDescription("Müşteri Kalan Kontör Bildirimi")]
        EmailCustomerCounterUsageWarning,

        [EnumDescription("Müşteri Yeni Sipariş Mail Bildirimi")]
        EmailCustomerOrderNotification,

        [EnumDescription("Sipariş Emri Teknik Mail Bildirimi")]
        EmailCustomerOrderTechNotification,

        [EnumDescription("Sipariş Onayı Mail Bildirimi")]
        EmailCustomerOrderAcceptNotification,

        [EnumDescription("Red Sipariş Mail Bildirimi")]
        EmailCustomerOrderRejectNotification,

        [EnumDescription("Şifre Yenileme Mail Bildirimi")]
        EmailForgotPassword,

        [EnumDescription("Kullanıcı Tanımlama Mail Bildirimleri")]
        CustomerUserRegistrationMailNotification,

        [EnumDescription("Hesap Aç/Kapa Mail Bildirimi")]
        CustomerRestrictionMailNotification,

        /// <summary>
        /// Manual-send notices are spread by position: invoice at 3, despatch at 19, SMM at 20 and
        /// MM at 24.
        /// </summary>
        [EnumDescription("Manuel İrsaliye Gönderim Bildirimi")]
        EmailCreatedDespatchManually,

        [EnumDescription("Manuel SMM Gönderim Bildirimi")]
        EmailCreatedSMMManually,

        [EnumDescription("Kullanıcımı Unuttum")]
        EmailForgotUser,

        [EnumDescription("E-MM Gönderim Bildirimi")]
        EmailCreatedMM,

        [EnumDescription("E-MM İptal Bildirimi")]
        EmailCancelledMM,

        [EnumDescription("Manuel E-MM Gönderim Bildirimi")]
        EmailCreatedMMManually
    }
}
