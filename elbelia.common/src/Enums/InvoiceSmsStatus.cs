/*
 * SMS send state in steps of ten. None 0 is the default, so a new value means no SMS; Success 30
 * and Fail 40 are the two outcomes.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceSmsStatus
    {
        [EnumDescription("Gönderilmeyecek")] None = 0,
        [EnumDescription("Gönderilecek")] ToBeSent = 10,
        [EnumDescription("Gönderiliyor")] Sending = 20,
        [EnumDescription("Gönderim Başarılı")] Success = 30,
        [EnumDescription("Gönderim Başarısız")] Fail = 40,
    }
}
