/*
 * Opening and closing request states, with the same names and numbers as GIBEArchiveArchiveStatus.
 * The opening flow runs from 0 to 70 and the closing flow from 1000 to 1070. A value below 1000 is
 * therefore always an opening state, and 0 is the default.
 */
namespace elbelia.common.Enums
{
    public enum GIBEArchiveStatus
    {
        [EnumDescription("EArşiv açılışı gönder")]
        WaitingForActivation = 0,
        [EnumDescription("EArşiv açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EArşiv açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EArşiv açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EArşiv açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EArşiv açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EArşiv açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        /// <summary>
        /// Failure at 60 is numbered between the waiting step 50 and Activated 70, so ordering by
        /// value mixes failed and successful records.
        /// </summary>
        [EnumDescription("EArşiv açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EArşiv açık")]
        Activated = 70,

        /// <summary>
        /// Closing mirrors opening at +1000, for example 20 and 1020 for customer signing. There is
        /// no closing counterpart of AutomaticActivation 5.
        /// </summary>
        [EnumDescription("EArşiv kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EArşiv kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EArşiv kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EArşiv kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EArşiv kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EArşiv kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EArşiv kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EArşiv kapalı")]
        Deactivated = 1070,

    }
}
