using System;

namespace elbelia.common.Enums
{
    /*
     Enum values are used as column position in account reports. 
     They will be sent by mail with the attributes;
     Adding new values or changing positions requires a new release of effected account jobs.
     */

    /// <summary>
    /// Different Types For Account Report Protocols
    /// </summary>
    public enum AccountReportType
    {
        /// <summary>
        /// Standard
        /// </summary>
        [EnumDescription("Standard")]
        Standard,
        /// <summary>
        /// Logo
        /// </summary>
        [EnumDescription("Logo")]
        Logo,
        /// <summary>
        /// Zirve
        /// </summary>
        [EnumDescription("Zirve")]
        Zirve,
        /// <summary>
        /// Mikro
        /// </summary>
        [EnumDescription("Mikro")]
        Mikro,
        /// <summary>
        /// Netsis
        /// </summary>
        [EnumDescription("Netsis")]
        Netsis,
        /// <summary>
        /// Luca
        /// </summary>
        [EnumDescription("Luca")]
        Luca,
        /// <summary>
        /// Eta
        /// </summary>
        [EnumDescription("Eta")]
        Eta,
        /// <summary>
        /// Orka
        /// </summary>
        [EnumDescription("Orka")]
        Orka,
        /// <summary>
        /// Mikrokom
        /// </summary>
        [EnumDescription("Mikrokom")]
        Mikrokom,
        /// <summary>
        /// BA
        /// </summary>
        [EnumDescription("BA")]
        BA,
        /// <summary>
        /// BS
        /// </summary>
        [EnumDescription("BS")]
        BS, 
        /// <summary>
        /// KDV Tevkifat
        /// </summary>
        [EnumDescription("KDV")]
        KDV,
        /// <summary>
        /// SMM
        /// </summary>
        [EnumDescription("SMM")]
        SMM
    }
}
