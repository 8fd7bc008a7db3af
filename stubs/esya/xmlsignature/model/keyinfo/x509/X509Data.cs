// Stand-in for the outside e-signature SDK (not the real SDK): ds:X509Data.
using System;
using System.Collections.Generic;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo.x509
{
    /// <summary>
    /// The signer's certificate, then any subject names added to it.
    /// </summary>
    public class X509Data : KeyInfoElement
    {
        private readonly ECertificate certificate;
        private readonly List<X509SubjectName> subjectNames = new List<X509SubjectName>();

        internal X509Data(ECertificate certificate)
        {
            this.certificate = certificate;
        }

        public void add(X509SubjectName subjectName)
        {
            subjectNames.Add(subjectName);
        }

        internal override void write(XmlElement keyInfo)
        {
            XmlElement x509Data = XMLSignature.add(keyInfo, XMLSignature.DS, "X509Data");
            XMLSignature.add(x509Data, XMLSignature.DS, "X509Certificate").InnerText = Convert.ToBase64String(certificate.asX509Certificate2().RawData);
            foreach (X509SubjectName subjectName in subjectNames)
                XMLSignature.add(x509Data, XMLSignature.DS, "X509SubjectName").InnerText = subjectName.name;
        }
    }

    public class X509SubjectName
    {
        internal readonly string name;

        public X509SubjectName(Context context, string name)
        {
            this.name = name;
        }
    }
}
