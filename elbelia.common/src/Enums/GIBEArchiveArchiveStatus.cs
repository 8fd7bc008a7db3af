/*
 * Status codes for the opening and closing request flows of the EArşiv Saklama service. Opening
 * runs from 0 to 70 and closing from 1000 to 1070, so any value of 1000 or more belongs to the
 * closing flow. Within each flow, the signing, enveloping, sending and waiting steps rise in tens.
 * WaitingForActivation, at 0, is the default value.
 */
namespace elbelia.common.Enums
{
    public enum GIBEArchiveArchiveStatus
    {
        [EnumDescription("EArşiv Saklama açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("EArşiv Saklama açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EArşiv Saklama açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EArşiv Saklama açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EArşiv Saklama açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EArşiv Saklama açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EArşiv Saklama açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        [EnumDescription("EArşiv Saklama açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EArşiv Saklama açık")]
        Activated = 70,

        /// <summary>
        /// Each closing step is its opening counterpart plus 1000. For example,
        /// ActivateRequestSending 40 pairs with DeactivateRequestSending 1040. No closing step
        /// matches AutomaticActivation 5.
        /// </summary>
        [EnumDescription("EArşiv Saklama kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EArşiv Saklama kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EArşiv Saklama kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EArşiv Saklama kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EArşiv Saklama kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EArşiv Saklama kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EArşiv Saklama kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EArşiv Saklama kapalı")]
        Deactivated = 1070,

    }
}
