/*
 * E-mail failure reasons at 1 to 4 by position, with UnexpectedMessage set apart at 99.
 */
namespace elbelia.common.Enums
{
    public enum EmailErrorType
    {
        [EnumDescription("E-Posta için Geçersiz Cevap Adresi")]
        NotValidReplyAdress = 1,

        [EnumDescription("E-Posta için Geçersiz Alıcı Adresi")]
        NotValidToAdress,

        [EnumDescription("E-Posta adresi Gönderen Tarafından Spam Olarak İşaretlendi")]
        MarkedSpamFromSender,

        /// <summary>
        /// The 1 MB limit appears only in this label; nothing in the enum enforces it.
        /// </summary>
        [EnumDescription("E-Posta ile Gönderilen EK boyutu 1MB sınırını aştı")]
        TotalAttachmentSizeTooBig,

        [EnumDescription("E-Posta gönderilirken beklenmeyen bir sorun oluştu")]
        UnexpectedMessage = 99
    }
}
