// Stand-in for the outside e-signature SDK (not the real SDK): signing settings.
namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.config
{
    public class Config
    {
        /// <summary>
        /// The stand-in makes one fixed form of signature, so it reads no settings file.
        /// </summary>
        public Config(string path)
        {
        }
    }
}
