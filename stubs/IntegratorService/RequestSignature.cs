// Stand-in for the integrator's WCF service (not the real thing): builds the account opening and
// closing requests, signs them with the stand-in's own key, and checks the customer's
// counter-signature on what comes back.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BigInteger = Org.BouncyCastle.Math.BigInteger;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace IntegratorStandIn
{
    /// <summary>What a signed request names, read back from the document.</summary>
    public class AccountRequest
    {
        public string RequestId, Kind, DocumentType, TaxNumber, AliasGb, AliasPk;
        public int CompanyId;
    }

    public static class RequestSignature
    {
        public const string DsNs = SignedXml.XmlDsigNamespaceUrl;
        public const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";
        public const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        public const string Sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";

        static readonly Lazy<Tuple<RSA, X509Certificate2>> integrator = new Lazy<Tuple<RSA, X509Certificate2>>(MakeIntegratorKey);

        /// <summary>The integrator's own self-signed certificate, made once per process.</summary>
        public static X509Certificate2 IntegratorCertificate => integrator.Value.Item2;
        static RSA IntegratorKey => integrator.Value.Item1;

        static Tuple<RSA, X509Certificate2> MakeIntegratorKey()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new SecureRandom(), 2048));
            var pair = generator.GenerateKeyPair();
            var name = new X509Name("CN=Entegrator (stand-in),O=Integrator stand-in");
            var certificate = new X509V3CertificateGenerator();
            certificate.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            certificate.SetIssuerDN(name);
            certificate.SetSubjectDN(name);
            certificate.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificate.SetNotAfter(DateTime.UtcNow.AddYears(10));
            certificate.SetPublicKey(pair.Public);
            var bcCertificate = certificate.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private));
            var rsa = RSA.Create();
            rsa.ImportParameters(DotNetUtilities.ToRSAParameters((RsaPrivateCrtKeyParameters)pair.Private));
            return Tuple.Create(rsa, new X509Certificate2(bcCertificate.GetEncoded()));
        }

        /// <summary>
        /// The request document, enveloped-signed by the integrator. Its ds:Signature (with an Id)
        /// sits under the root; ds:Object/xades:QualifyingProperties inside it is where the
        /// customer's xades:CounterSignature goes, signing the ds:SignatureValue (with an Id).
        /// </summary>
        public static byte[] BuildSigned(AccountRequest request, string name, string nameInCertificate)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            var root = doc.CreateElement("AccountRequest");
            doc.AppendChild(root);
            void add(string element, string value) { var e = doc.CreateElement(element); e.InnerText = value ?? ""; root.AppendChild(e); }
            add("RequestId", request.RequestId);
            add("Kind", request.Kind);
            add("DocumentType", request.DocumentType);
            add("CompanyId", request.CompanyId.ToString());
            add("TaxNumber", request.TaxNumber);
            add("Name", name);
            add("NameInCertificate", nameInCertificate);
            add("AliasGb", request.AliasGb);
            add("AliasPk", request.AliasPk);
            add("RequestDate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));

            string id = "Signature_" + request.RequestId;
            var signature = Sign(doc, "", new Transform[] { new XmlDsigEnvelopedSignatureTransform(), new XmlDsigExcC14NTransform() },
                IntegratorKey, IntegratorCertificate, id);
            root.AppendChild(signature);
            ((XmlElement)signature.SelectSingleNode("ds:SignatureValue", Names(doc))).SetAttribute("Id", "SignatureValue_" + request.RequestId);
            var obj = signature.AppendChild(doc.CreateElement("ds", "Object", DsNs));
            var properties = (XmlElement)obj.AppendChild(doc.CreateElement("xades", "QualifyingProperties", XadesNs));
            properties.SetAttribute("xmlns:xades", XadesNs);
            properties.SetAttribute("Target", "#" + id);
            return new UTF8Encoding(false).GetBytes(doc.OuterXml);
        }

        /// <summary>
        /// A ds:Signature made with SignedXml, then given the "ds" prefix (the program's signer
        /// looks the signature up as "ds:Signature") and its SignedInfo signed again in that form.
        /// </summary>
        public static XmlElement Sign(XmlDocument doc, string uri, Transform[] transforms, AsymmetricAlgorithm key, X509Certificate2 certificate, string id)
        {
            var signedXml = new SignedXml(doc) { SigningKey = key };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = RsaSha256;
            var reference = new Reference(uri) { DigestMethod = Sha256 };
            foreach (var transform in transforms) reference.AddTransform(transform);
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(certificate));
            signedXml.Signature.Id = id;
            signedXml.ComputeSignature();

            var signature = (XmlElement)WithDsPrefix(doc, signedXml.GetXml());
            signature.SetAttribute("xmlns:ds", DsNs);
            var signedInfo = (XmlElement)signature.SelectSingleNode("ds:SignedInfo", Names(doc));
            var c14n = new XmlDsigExcC14NTransform();
            var alone = new XmlDocument { PreserveWhitespace = true };
            alone.LoadXml(signedInfo.OuterXml);
            c14n.LoadInput(alone);
            byte[] canonical;
            using (var stream = (Stream)c14n.GetOutput(typeof(Stream)))
            using (var copy = new MemoryStream()) { stream.CopyTo(copy); canonical = copy.ToArray(); }
            var value = ((RSA)key).SignData(canonical, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            signature.SelectSingleNode("ds:SignatureValue", Names(doc)).InnerText = Convert.ToBase64String(value);
            return signature;
        }

        static XmlNode WithDsPrefix(XmlDocument doc, XmlNode node)
        {
            if (!(node is XmlElement element)) return doc.ImportNode(node, true);
            var copy = element.NamespaceURI == DsNs
                ? doc.CreateElement("ds", element.LocalName, DsNs)
                : doc.CreateElement(element.Prefix, element.LocalName, element.NamespaceURI);
            foreach (XmlAttribute attribute in element.Attributes)
                if (attribute.Name != "xmlns" && attribute.Prefix != "xmlns")
                    copy.SetAttribute(attribute.LocalName, attribute.NamespaceURI, attribute.Value);
            foreach (XmlNode child in element.ChildNodes)
                copy.AppendChild(WithDsPrefix(doc, child));
            return copy;
        }

        public static XmlNamespaceManager Names(XmlDocument doc)
        {
            var names = new XmlNamespaceManager(doc.NameTable);
            names.AddNamespace("ds", DsNs);
            names.AddNamespace("xades", XadesNs);
            return names;
        }

        /// <summary>
        /// Checks the document the customer sent back: the integrator's signature still verifies,
        /// and a counter-signature on its SignatureValue verifies with the certificate in its own
        /// KeyInfo, whose subject serialNumber is the tax number. Returns null when all holds, or
        /// why not; the request read from the document comes back in <paramref name="request"/>.
        /// </summary>
        public static string Verify(byte[] xml, string taxNumber, out AccountRequest request)
        {
            request = null;
            var doc = new XmlDocument { PreserveWhitespace = true };
            try { doc.LoadXml(Encoding.UTF8.GetString(xml ?? new byte[0]).TrimStart('\uFEFF')); }
            catch (XmlException ex) { return "Gönderilen belge okunamadı: " + ex.Message; }
            var names = Names(doc);

            var signature = doc.SelectSingleNode("/AccountRequest/ds:Signature", names) as XmlElement;
            if (signature == null) return "Belgede entegratör imzası bulunamadı";
            var integratorXml = new SignedXml(doc);
            integratorXml.LoadXml(signature);
            if (!integratorXml.CheckSignature(IntegratorKey))
                return "Entegratör imzası doğrulanamadı: belge imzalandıktan sonra değiştirilmiş";

            string text(string element) => doc.SelectSingleNode("/AccountRequest/" + element)?.InnerText;
            request = new AccountRequest
            {
                RequestId = text("RequestId"), Kind = text("Kind"), DocumentType = text("DocumentType"),
                CompanyId = int.TryParse(text("CompanyId"), out var companyId) ? companyId : 0,
                TaxNumber = text("TaxNumber"), AliasGb = text("AliasGb"), AliasPk = text("AliasPk"),
            };

            string valueId = (signature.SelectSingleNode("ds:SignatureValue", names) as XmlElement)?.GetAttribute("Id");
            var counters = signature.SelectNodes("ds:Object/xades:QualifyingProperties/xades:UnsignedProperties/xades:UnsignedSignatureProperties/xades:CounterSignature/ds:Signature", names);
            if (counters.Count == 0) return "Müşteri karşı imzası (xades:CounterSignature) bulunamadı";
            foreach (XmlElement counter in counters)
            {
                bool pointsAtSignatureValue = counter.SelectNodes("ds:SignedInfo/ds:Reference", names).Cast<XmlElement>()
                    .Any(r => !string.IsNullOrEmpty(valueId) && r.GetAttribute("URI") == "#" + valueId);
                if (!pointsAtSignatureValue) return "Karşı imza entegratör imzasının SignatureValue öğesini imzalamıyor";
                var counterXml = new SignedXml(doc);
                counterXml.LoadXml(counter);
                var certificate = counterXml.KeyInfo?.OfType<KeyInfoX509Data>()
                    .SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                if (certificate == null) return "Karşı imzada sertifika (X509Data) yok";
                bool valid;
                try { valid = counterXml.CheckSignature(certificate, true); }
                catch (CryptographicException ex) { return "Müşteri karşı imzası doğrulanamadı: " + ex.Message; }
                if (!valid) return "Müşteri karşı imzası doğrulanamadı";
                string serialNumber = SubjectSerialNumber(certificate);
                if (serialNumber != taxNumber)
                    return "İmzalayan sertifikanın VKN/TCKN'si (" + serialNumber + ") hesabın vergi numarasıyla (" + taxNumber + ") uyuşmuyor";
            }
            return null;
        }

        /// <summary>The subject's serialNumber (OID 2.5.4.5), where e-signature certificates carry the VKN/TCKN.</summary>
        public static string SubjectSerialNumber(X509Certificate2 certificate)
        {
            X509Certificate bc = new X509CertificateParser().ReadCertificate(certificate.RawData);
            return bc.SubjectDN.GetValueList(X509Name.SerialNumber).Cast<string>().FirstOrDefault();
        }
    }
}
