// Stand-in for the outside e-signature SDK (not the real SDK): the card type settings reader.
using System;
using System.IO;

namespace tr.gov.tubitak.uekae.esya.api.smartcard.config
{
    public class SmartCardConfigParser
    {
        /// <summary>
        /// The stand-in knows no card types, so it reads no settings for them.
        /// </summary>
        public object readConfig(Stream config)
        {
            throw new NotSupportedException("The SDK stand-in has no card types.");
        }
    }
}
