using System.Configuration;

namespace elbelia.common.Consts
{
    /// <summary>
    /// Class used to determine integrator company fields for
    /// related edocument documents and allow custom fields depending on company adaptation
    /// </summary>
    public static class Integrator
    {
        /// <summary>
        /// Integrator identifier to be filled in integrator fields of edocument documents
        /// could also be a tax number with 10 digits if needed
        /// by default zalmezo tax number with 10 digits is used
        /// </summary>
        public static string Identifier
        {
            // Read from config on every get, with nothing cached in this class.
            get
            {
                // A missing key and an empty value both fall back to the built-in tax number. A
                // value of only spaces is kept as is.
                string _Identifier = System.Configuration.ConfigurationManager.AppSettings["integratoridentifier"];
                if (string.IsNullOrEmpty(_Identifier))
                {
                    _Identifier = "3230512384";
                }
                return _Identifier;
            }
        }
        /// <summary>
        /// Integrator pk gb alias if needed to specify
        /// </summary>
        public static string GibAliasPk
        {
            get
            {
                // Same rule applies: an absent or empty integratorpkalias yields the default pk
                // alias.
                string _GibAliasPk = System.Configuration.ConfigurationManager.AppSettings["integratorpkalias"];
                if (string.IsNullOrEmpty(_GibAliasPk))
                {
                    _GibAliasPk = "urn:mail:defaultpk@melvavik.example";
                }
                return _GibAliasPk;
            }
        }
        /// <summary>
        /// Integrator gb gb alias if needed to specify
        /// </summary>
        public static string GibAliasGb
        {
            get
            {
                // An absent or empty integratorgbalias yields the default gb alias.
                string _GibAliasGb = System.Configuration.ConfigurationManager.AppSettings["integratorgbalias"];
                if (string.IsNullOrEmpty(_GibAliasGb))
                {
                    _GibAliasGb = "urn:mail:defaultgb@melvavik.example";
                }
                return _GibAliasGb;
            }
        }
        /// <summary>
        /// Integrator name to use in incoming invoice responses
        /// </summary>
        public static string Name
        {
            get
            {
                // An absent or empty integratorname yields the built-in full title.
                string _Name = System.Configuration.ConfigurationManager.AppSettings["integratorname"];
                if (string.IsNullOrEmpty(_Name))
                {
                    _Name = "ZALMEZO BİLİŞİM SİSTEMLERİ VE DANIŞMANLIK HİZMETLERİ ANONİM ŞİRKETİ";
                }
                return _Name;
            }
        }
    }
}
