/*
 * Sending states in steps of ten, from None through ToBeSent and Sending to Success or Fail; the
 * default zero is None.
 */
namespace elbelia.common.Enums
{
    public enum SmmSmsStatus
    {
        [EnumDescription("Gönderilmeyecek")]
        None = 0,
        [EnumDescription("Gönderilecek")]
        ToBeSent = 10,
        [EnumDescription("Gönderiliyor")]
        Sending = 20,
        [EnumDescription("Gönderim Başarılı")]
        Success = 30,
        [EnumDescription("Gönderim Başarısız")]
        Fail = 40
    }
}
