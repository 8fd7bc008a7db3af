/*
 * Opening and closing request states for the ESmm service, on the shared activation numbering.
 * Opening steps run from 0 to 70 and closing steps from 1000 to 1070, so a value of 1000 or more
 * marks the closing flow. The default value is WaitingForActivation 0.
 */
namespace elbelia.common.Enums
{
    public enum GIBESEVoucherStatus
    {
        [EnumDescription("ESmm açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("ESmm açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("ESmm açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("ESmm açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("ESmm açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("ESmm açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("ESmm açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        /// <summary>
        /// Error state 60 comes before Activated 70 numerically, so it cannot be found by a
        /// greater-than test on success.
        /// </summary>
        [EnumDescription("ESmm açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("ESmm açık")]
        Activated = 70,

        /// <summary>
        /// Closing steps repeat the opening steps at +1000; for example, enveloping is 30 when
        /// opening and 1030 when closing. No 1005 member exists.
        /// </summary>
        [EnumDescription("ESmm kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("ESmm kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("ESmm kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("ESmm kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("ESmm kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("ESmm kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("ESmm kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("ESmm kapalı")]
        Deactivated = 1070,

    }
}
