namespace elbelia.common.Enums
{
    /// <summary>
    /// Values run from 0 with no gaps, so inserting a member shifts every later stored or compared
    /// value.
    /// </summary>
    public enum DataOperation
    {
        [EnumDescription("Kayıt eklenmiştir")]
        Added = 0,
        [EnumDescription("Kayıt güncellenmiştir")]
        Updated,
        [EnumDescription("Kayıt silinmiştir")]
        Deleted,
        [EnumDescription("Kayıt geri alınmıştır")]
        Undeleted,
        [EnumDescription("Kayıt iptal edilmiştir")]
        Cancel,
        [EnumDescription("Hata oluştu")]
        Fail,
        [EnumDescription("E-Mail Adresi belirtilmemiş")]
        EMailFail,
        [EnumDescription("Bu özelliklere uyan kayıt zaten mevcut")]
        AlreadyExist,
        [EnumDescription("Kayıt bulunamadı")]
        NotFound,
        [EnumDescription("İşlem yetkisi bulunmuyor")]
        NoUserRight,
        [EnumDescription("İşlem(ler) tamamlandı")]
        Completed,
        [EnumDescription("Seçim belirtilmemiş")]
        NoDataSpecified,

        /// <summary>
        /// ResponsedAlready is 12. The response-related results run from here to AlreadyArchived at
        /// 19.
        /// </summary>
        [EnumDescription("Daha Önce YANIT Gönderilmiş")]
        ResponsedAlready,
        [EnumDescription("Daha Önce KABUL Gönderilmiş")]
        AcceptedAlready,
        [EnumDescription("8 Günlük Yanıt Süresi Dolduğundan KABULe çekilmiş")]
        AcceptedSinceTimeout,
        [EnumDescription("Daha Önce RED Gönderilmiş")]
        RejectedAlready,
        [EnumDescription("8 Günlük Yanıt Süresi Dolmuş KABULe çekilecek")]
        ResponseTimeOut,
        [EnumDescription("Yanıtlamaya Uygun Değil")]
        StatusError,
        [EnumDescription("İptal Edilmiş")]
        AlreadyCancelled,
        [EnumDescription("Arşivlenmiş")]
        AlreadyArchived,

        /// <summary>
        /// CertificateNotFound is 20 and ReturnedAlready is 21.
        /// </summary>
        [EnumDescription("Sertifika bulunamadı")]
        CertificateNotFound,

        [EnumDescription("Daha Önce İADE Gönderilmiş")]
        ReturnedAlready,

        /// <summary>
        /// CloseWindowOnly is 22, and its description is empty, so it carries no message text.
        /// </summary>
        [EnumDescription("")]
        CloseWindowOnly
    }
}
