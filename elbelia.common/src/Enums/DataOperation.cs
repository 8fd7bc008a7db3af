/*
 * Collects the outcome codes that data operations report, and pairs each code with a Turkish
 * message through EnumDescription. Only Added has an explicit value, so each member's number is
 * its position. The first block, Added through CloseWindowOnly, holds 0 to 22, and the second
 * block, from Add, holds 23 to 95. Several messages repeat across members with different numbers,
 * so a message cannot be mapped back to one member. Inserting a member anywhere renumbers
 * everything after it.
 */
namespace elbelia.common.Enums
{
    /// <summary>
    /// Names that differ only slightly are separate values: AlreadyExist is 7 while AlreadyExists
    /// is 25, and Unsucces is 80 while Unsuccess is 81.
    /// </summary>
    public enum DataOperation
    {
        /// <summary>
        /// Added (0) and Insert (49) share this message. Fail (5) and Error (46) share one message,
        /// and Undeleted (3), RecordHasRecovered (59) and UnDeleted (75) share another.
        /// </summary>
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
        /// Values 12 to 19 report response states: already responded, accepted, rejected, cancelled
        /// or archived. The messages describe an eight-day reply window: AcceptedSinceTimeout (14)
        /// reports that acceptance has already been applied, and ResponseTimeOut (16) reports that
        /// it will be.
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

        [EnumDescription("Sertifika bulunamadı")]
        CertificateNotFound,

        /// <summary>
        /// ReturnedAlready is 21, after CertificateNotFound at 20, and so sits apart from the other
        /// response states.
        /// </summary>
        [EnumDescription("Daha Önce İADE Gönderilmiş")]
        ReturnedAlready,

        /// <summary>
        /// CloseWindowOnly (22) has an empty message and is the last value before the second block
        /// begins at 23.
        /// </summary>
        [EnumDescription("")]
        CloseWindowOnly,

        /// <summary>
        /// The results of the data-layer repositories follow from 23 on.
        /// </summary>
        [EnumDescription("Kayıt eklenecek")]
        Add,
        /// <summary>
        /// AddedNew is 24, the first member after Add at 23. The second block runs in ordinal name
        /// order: uppercase names from Add to XmlProcessAccountSend come first, then the lowercase
        /// eArchive names. Adding a member at its alphabetical place therefore shifts every later
        /// value by one.
        /// </summary>
        [EnumDescription("Yeni kayıt eklenmiştir")]
        AddedNew,
        [EnumDescription("Kayıt zaten mevcut")]
        AlreadyExists,
        [EnumDescription("İşlenecek kayıt bulunamadı")]
        AnyItemToProcessNotFound,
        [EnumDescription("Kontrol başarısız: kayıt tekrarlanıyor")]
        CheckFailedDuplicateRecord,
        [EnumDescription("Kontrol başarısız: kayıt bulunamadı")]
        CheckFailedRecordNotFound,
        [EnumDescription("Onaylandı")]
        Confirmed,
        [EnumDescription("Oluşturulamadı")]
        CreationFail,
        [EnumDescription("Oluşturuldu")]
        CreationSuccess,
        [EnumDescription("Veri eklenmiştir")]
        DataAdded,
        [EnumDescription("Veri silinmiştir")]
        DataDeleted,
        [EnumDescription("Veri hatası")]
        DataError,
        [EnumDescription("Veri zaten mevcut")]
        DataIsAlreadyPresent,
        [EnumDescription("Veri bulunamadı")]
        DataNotFound,
        [EnumDescription("Veri geri alınmıştır")]
        DataUnDeleted,
        [EnumDescription("Veri güncellenmiştir")]
        DataUpdated,
        [EnumDescription("Kayıt silinecek")]
        Delete,
        [EnumDescription("Silme tamamlandı")]
        DeleteCompleted,
        [EnumDescription("Silme başarılı")]
        DeleteSuccess,
        [EnumDescription("Kayıt tekrarlanıyor")]
        Duplicated,
        [EnumDescription("Tekrarlanan kayıt hatası")]
        DuplicatedError,
        [EnumDescription("Kayıt zaten mevcut")]
        EntityAlreadyExists,
        [EnumDescription("Kayıt güncellenemedi")]
        EntityUpdateFail,
        [EnumDescription("Hata oluştu")]
        Error,
        [EnumDescription("Beklenmeyen hata oluştu")]
        Exception,
        [EnumDescription("İşlem başarısız")]
        Failed,
        [EnumDescription("Kayıt eklenmiştir")]
        Insert,
        [EnumDescription("Kayıt oluşturuldu")]
        ItemCreatedSuccessfully,
        [EnumDescription("Kayıt güncellendi")]
        ItemUpdatedSuccessfully,
        [EnumDescription("Veri bulunamadı")]
        NoDataFound,
        [EnumDescription("Veri mevcut değil")]
        NonexistenceData,
        [EnumDescription("Tamam")]
        OK,
        [EnumDescription("İşlem başarısız: veri zaten mevcut")]
        OperationFailedDataAlreadyExists,
        [EnumDescription("İşlem başarısız: veri mevcut değil")]
        OperationFailedDataDoesNotExist,
        [EnumDescription("İşlem tamamlandı")]
        OperationOK,
        [EnumDescription("Kayıt pasife alınmıştır")]
        RecordHasDeletedLogicaly,
        [EnumDescription("Kayıt geri alınmıştır")]
        RecordHasRecovered,
        [EnumDescription("Kayıt bulunamadı")]
        RecordNotFound,
        [EnumDescription("Kayıt bulunamadı hatası")]
        RecordNotFoundError,
        [EnumDescription("Kaydetme hatası")]
        SaveError,
        [EnumDescription("Kaydedildi")]
        SaveSuccess,
        /// <summary>
        /// Succesful (64) and Success (65) carry the same message, as do NotFound (8) and
        /// RecordNotFound (60). A test for success or absence must name each member it accepts.
        /// </summary>
        [EnumDescription("Başarılı")]
        Succesful,
        [EnumDescription("Başarılı")]
        Success,
        [EnumDescription("Sunucu işlemi başarılı")]
        SuccessfulServerOperation,
        [EnumDescription("Hedef kayıt zaten mevcut")]
        TargetEntityAlreadyExists,
        [EnumDescription("Hedef kayıt mevcut değil")]
        TargetEntityDoesntExist,
        [EnumDescription("İşlem silindi")]
        TrxSuccessfullyDeleted,
        [EnumDescription("İşlem gerçekleşti")]
        TrxSuccessfullyOccured,
        [EnumDescription("İşlem geri alındı")]
        TrxSuccessfullyUndeleted,
        [EnumDescription("İşlem güncellendi")]
        TrxSuccessfullyUpdated,
        [EnumDescription("İşlem hatası: kayıt mevcut değil")]
        TrxtErrorAnEntityDoesNotExists,
        [EnumDescription("Bilinmeyen işlem hatası")]
        TrxtErrorUnknown,
        [EnumDescription("Kayıt geri alınmıştır")]
        UnDeleted,
        [EnumDescription("Kayıt geri alınacak")]
        Undelete,
        [EnumDescription("Geri alma tamamlandı")]
        UndeleteCompleted,
        [EnumDescription("Geri alma başarılı")]
        UndeleteOK,
        [EnumDescription("Geri alma başarılı")]
        UndeleteSuccess,
        [EnumDescription("Başarısız")]
        Unsucces,
        [EnumDescription("Başarısız")]
        Unsuccess,
        [EnumDescription("Kayıt güncellenecek")]
        Update,
        [EnumDescription("Kullanıcıların aktiflik durumu güncellendi")]
        UpdateActiveFlagOfUsers,
        [EnumDescription("Güncelleme tamamlandı")]
        UpdateCompleted,
        [EnumDescription("Güncelleme başarılı")]
        UpdateOK,
        /// <summary>
        /// The six Xml...Send members, 86 to 91, report account open and close requests. The
        /// XmlArchive and XmlEArchive pairs carry identical messages.
        /// </summary>
        [EnumDescription("e-Arşiv hesap kapama isteği gönderildi")]
        XmlArchiveCancelAccountSend,
        [EnumDescription("e-Arşiv hesap açma isteği gönderildi")]
        XmlArchiveProcessAccountSend,
        [EnumDescription("Hesap kapama isteği gönderildi")]
        XmlCancelAccountSend,
        [EnumDescription("e-Arşiv hesap kapama isteği gönderildi")]
        XmlEArchiveCancelAccountSend,
        [EnumDescription("e-Arşiv hesap açma isteği gönderildi")]
        XmlEArchiveProcessAccountSend,
        [EnumDescription("Hesap açma isteği gönderildi")]
        XmlProcessAccountSend,
        /// <summary>
        /// The four eArchiveReport members come last, at 92 to 95, which matches ordinal order,
        /// where lowercase follows uppercase.
        /// </summary>
        [EnumDescription("e-Arşiv raporu çakışıyor")]
        eArchiveReportConflicted,
        [EnumDescription("e-Arşiv raporu oluşturuldu")]
        eArchiveReportCreated,
        [EnumDescription("e-Arşiv rapor taslağı mevcut")]
        eArchiveReportDraftExists,
        [EnumDescription("e-Arşiv raporu oluşturulamadı")]
        eArchiveReportNotCreated
    }
}
