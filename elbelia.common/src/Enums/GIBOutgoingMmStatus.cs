/*
 * Outgoing Mm states. Every member and number matches GIBOutgoingDespatchStatus, from CCDraft -10
 * to CustomerPartialAccepted 17; only the description on Enveloping 3 differs. Values 5 to 8 are
 * unnamed, and 0 (New) is the default.
 */
namespace elbelia.common.Enums
{
    public enum GIBOutgoingMmStatus
    {
        [EnumDescription("Konnektör Taslak")] CCDraft = -10,
        [EnumDescription("Hazırlanıyor..")] UserPreparing = -2,
        [EnumDescription("Taslak")] Draft = -1,
        [EnumDescription("Gönderin")] New = 0,
        [EnumDescription("Serino alıyor..")] Confirming = 1,
        [EnumDescription("İmza yapılıyor..")] Signing = 2,
        [EnumDescription("Paketleme yapılıyor..")] Enveloping = 3,
        [EnumDescription("Gönderiliyor..")] Sending = 4,
        /// <summary>
        /// From 9 onward, the values track the answer from GİB and then from the customer. The jump
        /// from 4 to 9 leaves 5 to 8 without names.
        /// </summary>
        [EnumDescription("GİBden yanıt bekliyor..")] WaitingForGib = 9,
        [EnumDescription("GİB işlemi başarısız")] ErrorReceivedFromGIB = 10,
        [EnumDescription("Müşteriye ulaşıyor..")] AccessingToCustomer = 11,
        [EnumDescription("Müşteriye ulaşamadı")] FailedAccessingToCustomer = 12,
        [EnumDescription("Yanıt bekliyor..")] WaitingResponseFromCustomer = 13,
        [EnumDescription("Kabul edildi")] CustomerAccepted = 14,
        [EnumDescription("Red edildi")] CustomerRejected = 15,
        [EnumDescription("Müşteri hata döndü")] ErrorReceivedFromCustomer = 16,
        [EnumDescription("Kısmi Kabul edildi")] CustomerPartialAccepted = 17,
    }
}
