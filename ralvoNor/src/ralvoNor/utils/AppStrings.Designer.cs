namespace ralvoNor.utils {
    using System;
    
    
    public static class AppStrings {
        
        public static class LogStrings {
            
            public static readonly string LicenseSettingsIsOk = "Lisans dosyası problemsiz ayarlandı.";
            
            public static readonly string DetectedSlotCount = "Bulunan slot sayısı";
            
            public static readonly string DetectedTerminalCount = "Bulunan terminal sayısı";
            
            public static readonly string CreatingSmartCardWithTtype = "SmartCard nesnesi Oluşturuluyor. Tür: ";
        }
        
        public static class ErrorStrings {
            
            public static readonly string NoSlotFound = "Mevcut bir slota ulaşılamadı";
            
            public static readonly string NoTerminalFound = "Mevcut bir terminale ulaşılamadı";
            
            public static readonly string CouldNotDetectSmartCard = "Mevcut bir akıllı kart tespit edilemedi. Lütfen Akıllı Kartı takınız ya da sürücüleri yükedikten sonra tekrar deneyiniz";
            
            public static readonly string FileNotFound = "Dosya bulunamadı";
            
            public static readonly string CouldNotSetLicense = "Lisans dosyası ayarlanamadı";
            
            public static readonly string SmartcartTextFormat = "smartcard.txt dosyası formatını gözden geçiriniz";
            
            public static readonly string PassSignRequestToCertResourceManager = "İmzalama işlemi sertifika yöneticisine iletilirken bir hata oldu";
            
            public static readonly string RefreshCertSums = "Sertifika bilgileri güncellenirken bir hata oldu";
            
            public static readonly string SignError = "Belge imzalama sırasında bir hata oldu";
            
            public static readonly string InvalidDir = "Geçerli bir dizin değil";
            // Sertifika bilgileri alınamazsa
            public static readonly string CertificateInfoCreationFailed = "Sertifika bilgileri oluşturulurken bir hata oluştu";
            
            public static readonly string CouldNotGetVknInfo = "Sertifikadan VKN bilgisi alınamadı";

            public static readonly string CouldNotCreateStringFromXml = "Xml String'e dönüştürülemedi";

            public static readonly string CouldNotCreateXmlFromString = "String Xml'e dönüştürülemedi";

            public static readonly string CouldNotVerifySignedXmlData = "String Xml'e dönüştürülemedi";

            public static readonly string ValidationErrorSignedXmlData = "İmzalı veri validasyonu geçemedi";
            
            public static readonly string RefreshCertificateError = "Sertifika kaynak yöneticisinden sertifikalar alınırken bir hata oluştu";
        }
    }
}
