// Stand-in for the outside e-signature SDK (not the real SDK): the parts of ds:KeyInfo.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo
{
    /// <summary>
    /// Written out in the order the elements were added.
    /// </summary>
    public class KeyInfo
    {
        internal readonly List<KeyInfoElement> elements = new List<KeyInfoElement>();

        internal KeyInfo()
        {
        }

        public int ElementCount
        {
            get { return elements.Count; }
        }

        public KeyInfoElement get(int index)
        {
            return elements[index];
        }

        public void add(KeyInfoElement element)
        {
            elements.Add(element);
        }
    }

    public abstract class KeyInfoElement
    {
        internal abstract void write(XmlElement keyInfo);
    }

    /// <summary>
    /// A ds:KeyValue holding an RSA public key.
    /// </summary>
    public class KeyValue : KeyInfoElement
    {
        private readonly AsymmetricAlgorithm key;

        public KeyValue(Context context, AsymmetricAlgorithm key)
        {
            this.key = key;
        }

        internal override void write(XmlElement keyInfo)
        {
            RSAParameters parameters = ((RSA)key).ExportParameters(false);
            XmlElement rsaKeyValue = XMLSignature.add(XMLSignature.add(keyInfo, XMLSignature.DS, "KeyValue"), XMLSignature.DS, "RSAKeyValue");
            XMLSignature.add(rsaKeyValue, XMLSignature.DS, "Modulus").InnerText = Convert.ToBase64String(parameters.Modulus);
            XMLSignature.add(rsaKeyValue, XMLSignature.DS, "Exponent").InnerText = Convert.ToBase64String(parameters.Exponent);
        }
    }
}
