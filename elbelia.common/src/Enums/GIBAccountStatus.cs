/*
 * Steps in opening and closing a GİB e-invoice account, each with a Turkish progress label.
 * Opening steps run from WaitingForActivation at 0 to Activated at 70. Closing steps repeat the
 * same pattern plus 1000, so every value below 1000 is an opening state and every value of 1000 or
 * more is a closing state.
 */
namespace elbelia.common.Enums
{
    public enum GIBAccountStatus
    {
        [EnumDescription("EFatura açılışı gönder")]
        WaitingForActivation = 0,
        /// <summary>
        /// AutomaticActivation at 5 sits between the wait step and integrator signing, and it has
        /// no closing counterpart at 1005.
        /// </summary>
        [EnumDescription("EFatura açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EFatura açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EFatura açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EFatura açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EFatura açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EFatura açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        [EnumDescription("EFatura açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EFatura açık")]
        Activated = 70,
        /// <summary>
        /// Each closing step is its opening step plus 1000: integrator signing 10 becomes 1010,
        /// waiting for GİB 50 becomes 1050, and Activated 70 pairs with Deactivated 1070.
        /// </summary>
        [EnumDescription("EFatura kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EFatura kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EFatura kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EFatura kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EFatura kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EFatura kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EFatura kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EFatura kapalı")]
        Deactivated = 1070
    }
}
