
namespace elbelia.common.Enums
{
    /// <summary>
    /// Döküman gönderici uygulama tipi.
    /// Which type the document sender app type
    /// </summary>
    public enum AccessChannelType
    {
        /// <summary>
        /// Eklenti portal uygulamalarýndan zalmezo portal aracýlýðýyla gönderilen dökümanlar.
        /// Documents sent by the zalmezo portal from additional portal applications
        /// </summary>
        [EnumDescription("ZALMEZO Portal")]
        ZALMEZOPortal = 1,
        /// <summary>
        /// Üçüncü parti Portal Uygulamasý Aracýlýðýyla Dökümanlar. Zalmezo portal aracýlýðýyla geçmeyen.
        /// Documents by the third party portal application.
        /// Which are not carried by zalmezo portal
        /// </summary>
        [EnumDescription("3.Parti Portal")]
        OtherPortal = 2,
        /// <summary>
        /// Eklenti konnektor uygulamalarından zalmezo konnektör aracılığıyla gönderilen dökümanlar.
        /// Documents sent via zalmezo connector from the plug-in application
        /// </summary>
        [EnumDescription("ZALMEZO Konnektor")]
        ZALMEZOConnector = 3,
        /// <summary>
        /// Üçüncü parti konnektör aracılığıyla gönderilen dökümanlar.
        /// Documents sent via third party connector
        /// </summary>
        [EnumDescription("3.Parti Konnektor")]
        OtherConnector = 4,
        /// <summary>
        /// Eklenti mobil uygulamalarından zalmezo mobil aracılığıyla gönderilen dökümanlar.
        /// Documents sent via zalmezo mobile application from the plug-in application
        /// </summary>
        [EnumDescription("ZALMEZO Mobil")]
        ZALMEZOMobile = 5,
        /// <summary>
        /// Üçüncü parti mobil uygulamaları aracılığıyla gönderilen dökümanlar.
        /// Documents sent by third party mobile applications
        /// </summary>
        [EnumDescription("3.Parti Mobil")]
        OtherMobile = 6,
        /// <summary>
        /// DbhSoft üzerinden gönderilen dökümanlar.
        /// Documents sent by DbhSoft
        /// </summary>
        [EnumDescription("DbhSoft Kollektor")]
        DbhSoft = 7
    }
}
