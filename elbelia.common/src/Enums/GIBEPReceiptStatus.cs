/*
 * Opening and closing request states for the EMM service, numbered like the other activation
 * enums. Opening runs from 0 to 70 in tens, with 5 for the automatic start, and closing runs from
 * 1000 to 1070. The default, 0, is WaitingForActivation.
 */
namespace elbelia.common.Enums
{
    public enum GIBEPReceiptStatus
    {
        [EnumDescription("EMM açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("EMM açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EMM açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EMM açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EMM açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EMM açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EMM açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        /// <summary>
        /// Failure at 60 lies below Activated 70, so checks by value range must treat it
        /// separately.
        /// </summary>
        [EnumDescription("EMM açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EMM açık")]
        Activated = 70,

        /// <summary>
        /// Every closing value is its opening value plus 1000, for example 50 and 1050 for waiting
        /// on GİB. Value 1005 is unnamed because closing has no automatic step.
        /// </summary>
        [EnumDescription("EMM kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EMM kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EMM kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EMM kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EMM kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EMM kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EMM kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EMM kapalı")]
        Deactivated = 1070,

    }
}
