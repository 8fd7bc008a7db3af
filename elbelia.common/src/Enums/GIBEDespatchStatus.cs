/*
 * States of the despatch service's opening and closing requests. It uses the same numbering as the
 * other activation status enums: 0 to 70 for opening, including the extra automatic step 5, and
 * 1000 to 1070 for closing. Only the description texts differ between these enums.
 */
namespace elbelia.common.Enums
{
    public enum GIBEDespatchStatus
    {
        [EnumDescription("Eİrsaliye açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("Eİrsaliye açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("Eİrsaliye açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("Eİrsaliye açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("Eİrsaliye açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("Eİrsaliye açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("Eİrsaliye açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        /// <summary>
        /// This error value, 60, is lower than Activated 70, so a higher number does not always
        /// mean further success.
        /// </summary>
        [EnumDescription("Eİrsaliye açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("Eİrsaliye açık")]
        Activated = 70,

        /// <summary>
        /// Closing states equal their opening partners plus 1000. For example,
        /// WaitingForDeactivation 1000 pairs with WaitingForActivation 0, and Deactivated 1070
        /// pairs with Activated 70.
        /// </summary>
        [EnumDescription("Eİrsaliye kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("Eİrsaliye kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("Eİrsaliye kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("Eİrsaliye kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("Eİrsaliye kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("Eİrsaliye kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("Eİrsaliye kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("Eİrsaliye kapalı")]
        Deactivated = 1070,

    }
}
