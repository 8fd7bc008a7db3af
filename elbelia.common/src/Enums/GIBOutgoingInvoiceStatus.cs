/*
 * Outgoing invoice states. They share -10 to 16 with the other outgoing document enums: pre-send
 * states below 0, 0 ready to send, 1 to 4 for processing, 9 and 10 for GİB, and 11 to 16 for
 * delivery and the customer's answer. The numbering then continues past 17 up to 30. Values 5 to 8
 * are unnamed.
 */
namespace elbelia.common.Enums
{
    public enum GIBOutgoingInvoiceStatus
    {
        [EnumDescription("Konnektör Taslak")] CCDraft = -10,
        [EnumDescription("Hazırlanıyor..")] UserPreparing = -2,
        [EnumDescription("Taslak")] Draft = -1,
        [EnumDescription("Gönderin")] New = 0,
        [EnumDescription("Serino alıyor..")] Confirming = 1,
        [EnumDescription("İmza yapılıyor..")] Signing = 2,
        [EnumDescription("Zarflama yapılıyor..")] Enveloping = 3,
        [EnumDescription("Gönderiliyor..")] Sending = 4,
        [EnumDescription("GİBden yanıt bekliyor..")] WaitingForGib = 9,
        [EnumDescription("GİB işlemi başarısız")] ErrorReceivedFromGIB = 10,
        [EnumDescription("Müşteriye ulaşıyor..")] AccessingToCustomer = 11,
        [EnumDescription("Müşteriye ulaşamadı")] FailedAccessingToCustomer = 12,
        [EnumDescription("Yanıt bekliyor..")] WaitingResponseFromCustomer = 13,
        [EnumDescription("Kabul edildi")] CustomerAccepted = 14,
        [EnumDescription("Red edildi")] CustomerRejected = 15,
        [EnumDescription("Müşteri hata döndü")] ErrorReceivedFromCustomer = 16,
        /// <summary>
        /// Here 17 means returned, while the despatch, Mm and Smm statuses use 17 for partial
        /// acceptance, so a stored 17 can only be read together with its enum type.
        /// </summary>
        [EnumDescription("İade edildi")] CustomerReturnedBack = 17,
        /// <summary>
        /// Alias equal to CustomerRejected 15, not a separate state; stored values and comparisons
        /// treat both names as the same number.
        /// </summary>
        [EnumDescription("Red edildi")] Rejected = CustomerRejected,
        /// <summary>
        /// The data layer's send and answer steps follow from 18 on.
        /// </summary>
        [EnumDescription("Onay bekliyor")] WaitingToConfirm = 18,
        [EnumDescription("Gönderilmeyi bekliyor")] WaitingToSend = 19,
        [EnumDescription("Gönderildi")] Send = 20,
        [EnumDescription("Gönderim kuyruğunda")] SendingQue = 21,
        [EnumDescription("Gönderime uygun")] WaitingSendSuitable = 22,
        [EnumDescription("Onay bekliyor..")] WaitingApprove = 23,
        [EnumDescription("Onaya uygun, gönderildi")] WaitingApproveSuitableSended = 24,
        [EnumDescription("Alıcıya uygun, bekliyor")] WaitingReceiveMoreSuitable = 25,
        [EnumDescription("Alıcıya uygun, gönderildi")] WaitingReceiveMoreSuitableSended = 26,
        [EnumDescription("Yanıt başarılı")] ResponseSuccesfull = 27,
        [EnumDescription("Yanıt başarısız")] ResponseUnSuccesfull = 28,
        [EnumDescription("Yanıt hatalı")] ResponseError = 29,
        [EnumDescription("Bilinmiyor veya yok")] UnknownOrNetyok = 30,
    }
}
