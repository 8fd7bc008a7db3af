/*
 * Declares serializable holders for a company's GIB aliases and invoice type, a class that
 * resolves the identity service address from app settings, and a static holder for a log line
 * pattern. Communication reads its settings once, in its constructor, and caches them in fields,
 * so a settings change is not seen by an instance that already exists.
 */
using System;
using System.Collections.Generic;

using System.Configuration;

using Newtonsoft.Json;

namespace minoDor
{
    [Serializable]
    public class gibaliases
    {
        public string alias;
        public DateTime registrationdate;
        public string companyType;
        public string companyName;
    }

    [Serializable]
    public class CompanyGIBInformation
    {
        /// <summary>
        /// Starts as paper; iselectronic is computed from this field on each read, so setting
        /// EKtypevalue is the only way to change it.
        /// </summary>
        public int EKtypevalue = Globals.invoceEKType.paper;
        public bool iselectronic
        {
            get
            {
                return EKtypevalue == Globals.invoceEKType.electronic;
            }
        }
        public List<gibaliases> senderaliases = new List<gibaliases>();
        public List<gibaliases> receiveraliases = new List<gibaliases>();
    }

    public class Communication
    {
        private string identityserviceip_value;
        private string identityserviceip_configtag = "identityserviceip";
        private string identityserviceip_default = "127.0.0.1";
        public string identityServiceIP
        {
            get
            {
                return identityserviceip_value;
            }
        }
        private string identityserviceport_value;
        private string identityserviceport_configtag = "identityserviceport";
        private string identityserviceport_default = "1111";
        public string identityServicePort
        {
            get
            {
                return identityserviceport_value;
            }
        }

        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A missing or empty setting falls back to the default, but a value of only spaces is
        /// kept. The port is never parsed, so a value such as "abc" passes through unchanged.
        /// </summary>
        public Communication()
        {
            identityserviceip_value = ConfigurationManager.AppSettings[identityserviceip_configtag];
            if (identityserviceip_value == null) { identityserviceip_value = identityserviceip_default; }
            else
            if (identityserviceip_value.Length == 0) { identityserviceip_value = identityserviceip_default; }
            identityserviceport_value = ConfigurationManager.AppSettings[identityserviceport_configtag];
            if (identityserviceport_value == null) { identityserviceport_value = identityserviceport_default; }
            else
            if (identityserviceport_value.Length == 0) { identityserviceport_value = identityserviceport_default; }

        }
    }

    public static class Logging
    {
        public static string logPattern
        {
            get { return logcontentpattern; }
        }

        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Has three positional slots, so string.Format with this pattern needs at least three
        /// arguments or it throws FormatException.
        /// </summary>
        static string logcontentpattern = "{0}|{1}|{2}";
    }

  
}
