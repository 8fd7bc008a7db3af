/*
 * Send result codes, declared out of numeric order. Sent is 0, so an unset value reads as Sent.
 * None -10 and ToBeSent 150 lie outside the -1 to 8 run of the other codes, and 5 to 7 are
 * unnamed.
 */
namespace elbelia.common.Enums
{
    public enum JetSmsStatus
    {
        [EnumDescription("Gönderilmeyecek")] None = -10,

        [EnumDescription("00")] Sent = 0,

        [EnumDescription("Bilinmiyor")] Unknown = -1,

        [EnumDescription("Başarılı")] Success = 1,

        [EnumDescription("Gönderilecek")] ToBeSent = 150,
        [EnumDescription("(beklemede) gönderimi henüz ulaşmamış")] WaitingResponse = 2,
        [EnumDescription("(hatalı) hatalı telefon numarası")] Error = 3,
        [EnumDescription("(zaman aşımı) Artık gönderilmeye denenmeyecek")] TimeOut = 4,
        [EnumDescription("(mesaj uzunluk hatası)Mesaj uzunluk değeri, müşterinin belirlediği değerden uzun.")] LongMessage = 8,
    }

}
