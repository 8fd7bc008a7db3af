// Stand-in for the outside e-signature SDK (not the real SDK): XAdES-BES enveloped signatures and
// counter-signatures, canonicalised with System.Security.Cryptography.Xml so that SignedXml
// verifies them.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo.x509;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.xades;
using Xml = System.Security.Cryptography.Xml;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature
{
    /// <summary>
    /// A ds:Signature. Its element exists from the start but stays empty until sign() writes it
    /// out, so the caller places it in the document first.
    /// </summary>
    public class XMLSignature
    {
        internal const string DS = "http://www.w3.org/2000/09/xmldsig#";
        internal const string XADES = "http://uri.etsi.org/01903/v1.3.2#";
        private const string C14N = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
        private readonly Context context;
        private readonly string signedPropertiesId = "SignedProperties_" + Guid.NewGuid();
        private ECertificate signingCertificate;

        /// <summary>
        /// The stand-in makes enveloped signatures only; the flag is not read.
        /// </summary>
        public XMLSignature(Context context, bool enveloping)
            : this(context, context.Document.CreateElement("ds", "Signature", DS))
        {
            Element.SetAttribute("xmlns:ds", DS);
            SignedInfo = new SignedInfo();
            SignedInfo.references.Add(new Reference("#" + signedPropertiesId, "http://uri.etsi.org/01903#SignedProperties", null, DigestMethod.SHA_256));
            QualifyingProperties = new QualifyingProperties();
        }

        private XMLSignature(Context context, XmlElement element)
        {
            this.context = context;
            Element = element;
        }

        public XmlElement Element { get; private set; }

        public XmlDocument Document
        {
            get { return Element.OwnerDocument; }
        }

        public string Id
        {
            get { return Element.GetAttribute("Id"); }
            set { Element.SetAttribute("Id", value); }
        }

        public SignedInfo SignedInfo { get; private set; }

        public KeyInfo KeyInfo { get; private set; }

        public QualifyingProperties QualifyingProperties { get; private set; }

        public DateTime? SigningTime
        {
            get { return QualifyingProperties.SignedSignatureProperties.SigningTime; }
        }

        /// <summary>
        /// The document's first ds:Signature, read only as far as counter-signing it needs.
        /// </summary>
        public static XMLSignature parse(XmlDocument document, Context context)
        {
            context.Document = document;
            return new XMLSignature(context, (XmlElement)document.GetElementsByTagName("Signature", DS)[0]);
        }

        /// <summary>
        /// Adds a reference; the MIME type and the embed flag are not read.
        /// </summary>
        public void addDocument(string uri, string mimeType, Transforms transforms, DigestMethod digestMethod, bool embed)
        {
            SignedInfo.references.Add(new Reference(uri, null, transforms, digestMethod));
        }

        public void addKeyInfo(AsymmetricAlgorithm publicKey)
        {
            createOrGetKeyInfo().add(new KeyValue(context, publicKey));
        }

        /// <summary>
        /// The certificate also becomes the XAdES signing certificate.
        /// </summary>
        public void addKeyInfo(ECertificate certificate)
        {
            signingCertificate = certificate;
            createOrGetKeyInfo().add(new X509Data(certificate));
        }

        public KeyInfo createOrGetKeyInfo()
        {
            if (KeyInfo == null)
                KeyInfo = new KeyInfo();
            return KeyInfo;
        }

        /// <summary>
        /// Makes a new signature in this one's ds:Object/xades:QualifyingProperties/
        /// xades:UnsignedProperties/xades:UnsignedSignatureProperties/xades:CounterSignature,
        /// making whatever of that path is missing. Its second reference (index 1) is this
        /// signature's ds:SignatureValue, which gets an Id if it has none.
        /// </summary>
        public XMLSignature createCounterSignature()
        {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(Document.NameTable);
            namespaces.AddNamespace("ds", DS);
            namespaces.AddNamespace("xades", XADES);
            XmlElement signatureValue = (XmlElement)Element.SelectSingleNode("ds:SignatureValue", namespaces);
            if (!signatureValue.HasAttribute("Id"))
                signatureValue.SetAttribute("Id", "SignatureValue_" + Guid.NewGuid());
            XmlElement qualifyingProperties = (XmlElement)Element.SelectSingleNode("ds:Object/xades:QualifyingProperties", namespaces);
            if (qualifyingProperties == null)
            {
                qualifyingProperties = add(add(Element, DS, "Object"), XADES, "QualifyingProperties");
                qualifyingProperties.SetAttribute("Target", "#" + Id);
            }
            XmlElement unsignedSignatureProperties = child(child(qualifyingProperties, "UnsignedProperties"), "UnsignedSignatureProperties");

            XMLSignature counterSignature = new XMLSignature(context, false);
            add(unsignedSignatureProperties, XADES, "CounterSignature").AppendChild(counterSignature.Element);
            counterSignature.SignedInfo.references.Add(new Reference("#" + signatureValue.GetAttribute("Id"), "http://uri.etsi.org/01903#CountersignedSignature", null, DigestMethod.SHA_256));
            return counterSignature;
        }

        /// <summary>
        /// Writes the signature out, digests its references and signs its ds:SignedInfo as
        /// canonicalised in its place in the document.
        /// </summary>
        public void sign(BaseSigner signer)
        {
            XmlElement signedInfo = add(Element, DS, "SignedInfo");
            // Exclusive C14N renders only the namespaces SignedInfo uses, so a verifier gets the
            // same bytes wherever it takes the in-scope namespaces from (SignedXml built over the
            // document takes them from the root only, which misses a counter-signature's).
            add(signedInfo, DS, "CanonicalizationMethod").SetAttribute("Algorithm", Xml.SignedXml.XmlDsigExcC14NTransformUrl);
            add(signedInfo, DS, "SignatureMethod").SetAttribute("Algorithm", SignedInfo.SignatureMethod.Url);
            XmlElement signatureValue = add(Element, DS, "SignatureValue");
            if (KeyInfo != null)
            {
                XmlElement keyInfo = add(Element, DS, "KeyInfo");
                foreach (KeyInfoElement element in KeyInfo.elements)
                    element.write(keyInfo);
            }
            writeQualifyingProperties(add(Element, DS, "Object"));
            // Everything a reference covers is in place before the first digest.
            foreach (Reference reference in SignedInfo.references)
                writeReference(add(signedInfo, DS, "Reference"), reference);
            string c14nAlgorithm = ((XmlElement)signedInfo.FirstChild).GetAttribute("Algorithm");
            signatureValue.InnerText = Convert.ToBase64String(signer.sign(canonicalize(signedInfo, c14nAlgorithm)));
        }

        /// <summary>
        /// XAdES-T needs a time-stamp server, and the stand-in has none.
        /// </summary>
        public void upgradeToXAdES_T()
        {
            throw new NotSupportedException("The SDK stand-in has no time-stamp server.");
        }

        private void writeQualifyingProperties(XmlElement dsObject)
        {
            XmlElement qualifyingProperties = add(dsObject, XADES, "QualifyingProperties");
            qualifyingProperties.SetAttribute("Target", "#" + Id);
            XmlElement signedProperties = add(qualifyingProperties, XADES, "SignedProperties");
            signedProperties.SetAttribute("Id", signedPropertiesId);
            XmlElement properties = add(signedProperties, XADES, "SignedSignatureProperties");
            SignedSignatureProperties values = QualifyingProperties.SignedSignatureProperties;
            if (values.SigningTime != null)
                add(properties, XADES, "SigningTime").InnerText = XmlConvert.ToString(values.SigningTime.Value, XmlDateTimeSerializationMode.Local);
            if (signingCertificate != null)
            {
                X509Certificate2 certificate = signingCertificate.asX509Certificate2();
                XmlElement cert = add(add(properties, XADES, "SigningCertificate"), XADES, "Cert");
                XmlElement certDigest = add(cert, XADES, "CertDigest");
                add(certDigest, DS, "DigestMethod").SetAttribute("Algorithm", DigestMethod.SHA_256.Url);
                add(certDigest, DS, "DigestValue").InnerText = Convert.ToBase64String(sha256(certificate.RawData));
                XmlElement issuerSerial = add(cert, XADES, "IssuerSerial");
                add(issuerSerial, DS, "X509IssuerName").InnerText = certificate.Issuer;
                add(issuerSerial, DS, "X509SerialNumber").InnerText = signingCertificate.getSerialNumber().ToString();
            }
            if (values.SignerRole != null)
            {
                XmlElement claimedRoles = add(add(properties, XADES, "SignerRole"), XADES, "ClaimedRoles");
                foreach (ClaimedRole claimedRole in values.SignerRole.claimedRoles)
                    add(claimedRoles, XADES, "ClaimedRole").InnerText = claimedRole.role;
            }
        }

        private void writeReference(XmlElement element, Reference reference)
        {
            element.SetAttribute("URI", reference.uri);
            if (reference.type != null)
                element.SetAttribute("Type", reference.type);
            if (reference.transforms != null)
            {
                XmlElement transforms = add(element, DS, "Transforms");
                foreach (Transform transform in reference.transforms.transforms)
                    add(transforms, DS, "Transform").SetAttribute("Algorithm", transform.algorithm);
            }
            add(element, DS, "DigestMethod").SetAttribute("Algorithm", reference.digestMethod.Url);
            add(element, DS, "DigestValue").InnerText = Convert.ToBase64String(sha256(referenced(reference)));
        }

        /// <summary>
        /// What a reference covers, canonicalised as a verifier sees it: "#id" is that element in
        /// its place, "" the whole document, without this signature when the reference has the
        /// enveloped-signature transform.
        /// </summary>
        private byte[] referenced(Reference reference)
        {
            if (reference.uri.StartsWith("#"))
                return canonicalize((XmlElement)Document.SelectSingleNode("//*[@Id='" + reference.uri.Substring(1) + "']"), C14N);
            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = Document.PreserveWhitespace;
            document.LoadXml(Document.OuterXml);
            if (reference.transforms != null && reference.transforms.transforms.Exists(t => t.algorithm == TransformType.ENVELOPED.Url))
            {
                // The verifier removes the signature at the same position among the document's
                // signatures, counter-signatures within it included.
                XmlNodeList signatures = Document.GetElementsByTagName("Signature", DS);
                for (int i = 0; i < signatures.Count; i++)
                {
                    if (signatures[i] == Element)
                    {
                        XmlNode signature = document.GetElementsByTagName("Signature", DS)[i];
                        signature.ParentNode.RemoveChild(signature);
                        break;
                    }
                }
            }
            return canonicalize(document, C14N);
        }

        /// <summary>
        /// Canonicalises an element as in its place: the copy takes along the namespace
        /// declarations and xml: attributes in scope there, as SignedXml does.
        /// </summary>
        private static byte[] canonicalize(XmlElement element, string algorithm)
        {
            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = true;
            document.LoadXml(element.OuterXml);
            XmlElement copy = document.DocumentElement;
            for (XmlNode ancestor = element.ParentNode; ancestor is XmlElement; ancestor = ancestor.ParentNode)
            {
                foreach (XmlAttribute attribute in ancestor.Attributes)
                {
                    bool inScope = attribute.Prefix == "xmlns" || attribute.Prefix == "xml" || (attribute.Name == "xmlns" && copy.Prefix.Length > 0);
                    if (inScope && !copy.HasAttribute(attribute.Name))
                        copy.SetAttribute(attribute.Name, attribute.Value);
                }
            }
            return canonicalize(document, algorithm);
        }

        private static byte[] canonicalize(XmlDocument document, string algorithm)
        {
            Xml.Transform transform = algorithm == Xml.SignedXml.XmlDsigExcC14NTransformUrl
                ? (Xml.Transform)new Xml.XmlDsigExcC14NTransform()
                : new Xml.XmlDsigC14NTransform();
            transform.LoadInput(document);
            MemoryStream output = new MemoryStream();
            ((Stream)transform.GetOutput(typeof(Stream))).CopyTo(output);
            return output.ToArray();
        }

        private static byte[] sha256(byte[] data)
        {
            using (SHA256 algorithm = SHA256.Create())
                return algorithm.ComputeHash(data);
        }

        /// <summary>
        /// Appends a new element with the prefix bound to its namespace there, or else with
        /// "ds" or "xades" declared on it.
        /// </summary>
        internal static XmlElement add(XmlElement parent, string namespaceUri, string localName)
        {
            string prefix = parent.GetPrefixOfNamespace(namespaceUri);
            bool bound = prefix.Length > 0 || parent.GetNamespaceOfPrefix("") == namespaceUri;
            if (!bound)
                prefix = namespaceUri == DS ? "ds" : "xades";
            XmlElement element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, localName, namespaceUri));
            if (!bound)
                element.SetAttribute("xmlns:" + prefix, namespaceUri);
            return element;
        }

        private static XmlElement child(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.LocalName == localName && node.NamespaceURI == XADES)
                    return (XmlElement)node;
            }
            return add(parent, XADES, localName);
        }
    }
}
