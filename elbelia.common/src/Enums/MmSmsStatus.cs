/*
 * Same names and numbers as InvoiceSmsStatus: None 0 is the default, then steps of ten up to
 * Success 30 and Fail 40.
 */
namespace elbelia.common.Enums
{
    public enum MmSmsStatus
    {
        [EnumDescription("Gönderilmeyecek")] None = 0,
        [EnumDescription("Gönderilecek")] ToBeSent = 10,
        [EnumDescription("Gönderiliyor")] Sending = 20,
        [EnumDescription("Gönderim Başarılı")] Success = 30,
        [EnumDescription("Gönderim Başarısız")] Fail = 40,
    }
}
