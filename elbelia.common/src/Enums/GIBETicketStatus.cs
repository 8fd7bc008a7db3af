/*
 * Opening and closing request states for the EBilet service, with the activation numbering shared
 * by the other services. Opening runs from 0 to 70, with 5 as the automatic start, and closing
 * runs from 1000 to 1070. A value of 1000 or more therefore always belongs to the closing flow.
 */
namespace elbelia.common.Enums
{
    public enum GIBETicketStatus
    {
        [EnumDescription("EBilet açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("EBilet açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EBilet açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EBilet açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EBilet açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EBilet açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EBilet açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        /// <summary>
        /// This failure, 60, is below Activated 70, so it needs its own check rather than a value
        /// range.
        /// </summary>
        [EnumDescription("EBilet açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EBilet açık")]
        Activated = 70,

        /// <summary>
        /// Each closing value is its opening value plus 1000, for example 10 and 1010 for
        /// integrator signing. Closing has no automatic step.
        /// </summary>
        [EnumDescription("EBilet kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EBilet kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EBilet kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EBilet kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EBilet kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EBilet kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EBilet kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EBilet kapalı")]
        Deactivated = 1070,

    }
}
