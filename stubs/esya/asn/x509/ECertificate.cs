// Stand-in for the outside e-signature SDK (not the real SDK): a certificate read with BouncyCastle.
using System;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.X509;

namespace tr.gov.tubitak.uekae.esya.api.asn.x509
{
    /// <summary>
    /// An X.509 certificate over its DER bytes.
    /// </summary>
    public class ECertificate
    {
        private readonly X509Certificate certificate;

        public ECertificate(byte[] encoded)
        {
            certificate = new X509CertificateParser().ReadCertificate(encoded);
        }

        public EName getSubject()
        {
            return new EName(certificate.SubjectDN);
        }

        public BigInteger getSerialNumber()
        {
            return certificate.SerialNumber;
        }

        public string getSerialNumberHex()
        {
            return certificate.SerialNumber.ToString(16);
        }

        public EExtensions getExtensions()
        {
            return new EExtensions(certificate.GetKeyUsage());
        }

        /// <summary>
        /// Start of the validity period, in UTC.
        /// </summary>
        public DateTime getNotBefore()
        {
            return certificate.NotBefore;
        }

        /// <summary>
        /// End of the validity period, in UTC.
        /// </summary>
        public DateTime getNotAfter()
        {
            return certificate.NotAfter;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 asX509Certificate2()
        {
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate.GetEncoded());
        }
    }

    /// <summary>
    /// A distinguished name.
    /// </summary>
    public class EName
    {
        private readonly X509Name name;

        internal EName(X509Name name)
        {
            this.name = name;
        }

        public string getCommonNameAttribute()
        {
            return attribute(X509Name.CN);
        }

        /// <summary>
        /// The serialNumber attribute (2.5.4.5), which holds the owner's tax or identity number.
        /// </summary>
        public string getSerialNumberAttribute()
        {
            return attribute(X509Name.SerialNumber);
        }

        public string stringValue()
        {
            return name.ToString();
        }

        private string attribute(DerObjectIdentifier oid)
        {
            var values = name.GetValueList(oid);
            return values.Count > 0 ? (string)values[0] : null;
        }
    }

    public class EExtensions
    {
        private readonly bool[] keyUsage;

        internal EExtensions(bool[] keyUsage)
        {
            this.keyUsage = keyUsage;
        }

        public EKeyUsage getKeyUsage()
        {
            return new EKeyUsage(keyUsage);
        }
    }

    public class EKeyUsage
    {
        private readonly bool[] bits;

        internal EKeyUsage(bool[] bits)
        {
            this.bits = bits;
        }

        /// <summary>
        /// False when the certificate has no key usage extension.
        /// </summary>
        public bool isDigitalSignature()
        {
            return bits != null && bits[0];
        }
    }
}
