/*
 * Small GİB-related code sets. Most descriptions hold upper-case codes such as INVOICE or
 * TEMELFATURA, and a few hold Turkish labels. Only GibEnvelopeElementType and GibEnvelopeType
 * start at 0; the others have no 0 member, so the default value of those types matches no named
 * member.
 */
namespace elbelia.common.Enums
{
    public enum GibEnvelopeElementType
    {
        [EnumDescription("INVOICE")] Invoice = 0,
        [EnumDescription("APPLICATIONRESPONSE")] ApplicationResponse = 1,
        [EnumDescription("PROCESSUSERACCOUNT")] ProcessUserAccount = 2,
        [EnumDescription("CANCELUSERACCOUNT")] CancelUserAccount = 3,
        [EnumDescription("DESPATCHADVICE")] DespatchAdvice = 4,
        [EnumDescription("RECEIPTADVICE")] ReceiptAdvice = 5
    }

    public enum GibEnvelopeType
    {
        [EnumDescription("SENDERENVELOPE")] SenderEnvelope = 0,
        [EnumDescription("SYSTEMENVELOPE")] SystemEnvelope = 1,
        [EnumDescription("POSTBOXENVELOPE")] PostboxEnvelope = 2,
        [EnumDescription("USERENVELOPE")] UserEnvelope = 3,
    }

    /// <summary>
    /// ReQueryFrequently and ReQueryNotFrequently carry the same description text, so the display
    /// alone cannot tell them apart.
    /// </summary>
    public enum GibEnvelopeQueryType
    {
        [EnumDescription("Hatalı")] NeverQueryAgain = 1,

        [EnumDescription("Geçici Hatadan Dolayı Tekrar Kontrol Edilecek")]
        ReQueryFrequently = 2,

        [EnumDescription("Geçici Hatadan Dolayı Tekrar Kontrol Edilecek")]
        ReQueryNotFrequently = 3
    }


    /// <summary>
    /// Kagit -1 sits apart from the electronic profiles 1 to 4. OzelEarsivFatura jumps to 900, so a
    /// range test over 1 to 4 leaves it out.
    /// </summary>
    public enum GibInvoiceProfileType
    {
        [EnumDescription("Kağıt")] Kagit = -1,
        [EnumDescription("TEMELFATURA")] TemelFatura = 1,
        [EnumDescription("TICARIFATURA")] TicariFatura = 2,
        [EnumDescription("IHRACAT")] Ihracat = 3,
        [EnumDescription("YOLCUBERABERFATURA")] YolcuBeraberFatura = 4,
        [EnumDescription("EARSIVFATURA")] OzelEarsivFatura = 900
    }

    public enum GibDespatchProfileType
    {
        [EnumDescription("TEMELIRSALIYE")] TemelIrsaliye = 1,
    }

    public enum GibInvoiceType
    {
        [EnumDescription("KAGIT")] Kagit = -1,
        [EnumDescription("SATIS")] Satis = 1,
        [EnumDescription("IADE")] Iade = 2,
        [EnumDescription("TEVKIFAT")] Tevkifat = 3,
        [EnumDescription("ISTISNA")] Istisna = 4,
        [EnumDescription("OZELMATRAH")] OzelMatrah = 5,
        [EnumDescription("IHRACKAYITLI")] IhracKayitli = 6,
        [EnumDescription("SGK")] Sgk = 7,
    }

    public enum GibDespatchAdviceType
    {
        /// <summary>
        /// Alis is -1, like the Kagit members, while Sevk and Iade hold 1 and 2.
        /// </summary>
        [EnumDescription("ALIS")] Alis = -1,
        [EnumDescription("SEVK")] Sevk = 1,
        [EnumDescription("IADE")] Iade = 2,
    }

    public enum GibSmmProfileType
    {
        [EnumDescription("ESMM")] ESmm = 1
    }

    public enum GibMmProfileType
    {
        [EnumDescription("e-Arşiv Belge")] eArchiveDocument = 1
    }

    /// <summary>
    /// After EInvoice 1, values rise in tens. Each archive variant sits ten above its base, for
    /// example EArchive 20 and EArchiveArchive 30, or EDespatch 50 and EDespatchArchive 60.
    /// </summary>
    public enum GibAccountRequestType
    {
        [EnumDescription("efatura")] EInvoice = 1,
        [EnumDescription("fatura saklama")] Archive = 10,
        [EnumDescription("earşiv fatura")] EArchive = 20,

        [EnumDescription("earşiv fatura saklama")]
        EArchiveArchive = 30,

        [EnumDescription("ebilet")] ETicket = 40,
        [EnumDescription("eirsaliye")] EDespatch = 50,
        [EnumDescription("eirsaliye saklama")] EDespatchArchive = 60,
        [EnumDescription("esmm")] ESEVoucher = 70,
        [EnumDescription("emm")] EPReceipt = 80
    }
}
