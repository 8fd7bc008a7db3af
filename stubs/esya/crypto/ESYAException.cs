// Stand-in for the outside e-signature SDK (not the real SDK): its exception.
using System;

namespace tr.gov.tubitak.uekae.esya.api.crypto
{
    public class ESYAException : Exception
    {
        public ESYAException(string message) : base(message)
        {
        }

        public ESYAException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
