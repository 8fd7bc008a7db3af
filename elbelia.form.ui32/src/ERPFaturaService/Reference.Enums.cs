namespace elbelia.form.ui32.ERPFaturaService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumInvoiceStatus", Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService")]
    public enum EnumInvoiceStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        kullaniciatamabekliyor = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        yonlendirmebekliyor = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        bekliyor = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        onaylandi = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        iptaledildi = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imzalandi = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        gonderiliyor = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        iadeedildi = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        kullanilmiyor1 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        kullanilmiyor2 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        gonderildi = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        gibyanitlayacak = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        gibislemibasarisiz = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        musteriyeulasacak = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        musteriyeulasmadi = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        yanitbekliyor = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        kabuledildi = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rededildi = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        musteridenhatadondu = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        musteriiadeetti = 17,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumResultCodes", Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService")]
    public enum EnumResultCodes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        basarili = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        bilinmeyensistemhatasi = 500,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        yetkihatasi = 501,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        oturumacilmamis = 502,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        yuklemebasarisiz = 503,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        md5sorunu = 504,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        basarisiz = 505,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GibAccountRequestType", Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService")]
    public enum GibAccountRequestType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EInvoice = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Archive = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EArchive = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EArchiveArchive = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ETicket = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDespatch = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDespatchArchive = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESEVoucher = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPReceipt = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EExchange = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EAdisyon = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sigorta = 110,
    }
}
#pragma warning restore 1591
