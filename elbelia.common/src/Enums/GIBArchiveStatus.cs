/*
 * Steps in opening and closing e-invoice storage with GİB, with labels that mention storage. The
 * members and values are the same as in GIBAccountStatus: 0 to 70 for opening and 1000 to 1070 for
 * closing. A cast between the two enums therefore keeps each same-named step; for example,
 * ActivateRequestSending is 40 in both.
 */
namespace elbelia.common.Enums
{
    public enum GIBArchiveStatus
    {
        [EnumDescription("EFatura Saklama açılışı gönder")]
        WaitingForActivation = 0,
        /// <summary>
        /// AutomaticActivation at 5 is the only opening step with no closing step 1000 above it.
        /// </summary>
        [EnumDescription("EFatura Saklama açılış -> Otomatik açılış başlatılıyor..")]
        AutomaticActivation = 5,
        [EnumDescription("EFatura Saklama açılış -> Entegratör imza sürecinde..")]
        ActivateRequestIntegratorSigning = 10,
        [EnumDescription("EFatura Saklama açılış -> Müşteri imzası bekliyor..")]
        ActivateRequestCustomerSigning = 20,
        [EnumDescription("EFatura Saklama açılış -> Zarflama yapılıyor..")]
        ActivateRequestEnveloping = 30,
        [EnumDescription("EFatura Saklama açılış -> GİBe Gönderiliyor..")]
        ActivateRequestSending = 40,
        [EnumDescription("EFatura Saklama açılış -> GİBden yanıt bekliyor..")]
        ActivateRequestWaitingForGIB = 50,
        [EnumDescription("EFatura Saklama açılış -> GİB işlemi başarısız")]
        ActivateRequestErrorReceivedFromGIB = 60,
        [EnumDescription("EFatura Saklama açık")]
        Activated = 70,
        /// <summary>
        /// Each closing step adds 1000 to its matching opening step, so a value of 1000 or more
        /// separates closing states from opening states.
        /// </summary>
        [EnumDescription("EFatura Saklama kapanışı gönder")]
        WaitingForDeactivation = 1000,
        [EnumDescription("EFatura Saklama kapanış -> Entegratör imza sürecinde..")]
        DeactivateRequestIntegratorSigning = 1010,
        [EnumDescription("EFatura Saklama kapanış -> Müşteri imzası bekliyor")]
        DeactivateRequestCustomerSigning = 1020,
        [EnumDescription("EFatura Saklama kapanış -> Zarflama yapılıyor..")]
        DeactivateRequestEnveloping = 1030,
        [EnumDescription("EFatura Saklama kapanış -> Gönderiliyor..")]
        DeactivateRequestSending = 1040,
        [EnumDescription("EFatura Saklama kapanış -> GİBden yanıt bekliyor..")]
        DeactivateRequestWaitingForGIB = 1050,
        [EnumDescription("EFatura Saklama kapanış -> GİBden işlemi başarısız")]
        DeactivateRequestErrorReceivedFromGIB = 1060,
        [EnumDescription("EFatura Saklama kapalı")]
        Deactivated = 1070
    }
}
