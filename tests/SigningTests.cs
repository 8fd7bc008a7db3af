/*
 * Exercises the certificate presenter end to end with PFX files. LoadPresenter builds the
 * presenter from a temporary mapped config and registers a PFX manager that reads certificates
 * from the configured folder. IntegratorSignedXml makes an invoice already carrying an enveloped
 * signature from a key of the test's own, which signXmlSerial counter-signs and verifySignedXML
 * checks. Signing needs a certificate's HashStructreKeyValue from CertiticateInfos, with a PIN set
 * for that key through setPinInfo before signXmlSerial is called.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using elbelia.common.Enums;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using ralvoNor;
using ralvoNor.transactions;
using Xunit;

namespace elbelia.tests
{
    public class SigningTests
    {
        /// <summary>
        /// UBL basic components namespace, bound to the cbc prefix in the test invoice and declared
        /// again on the detached SignedInfo before it is re-signed.
        /// </summary>
        private const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// Folder of PFX files beside the test assemblies; it is the default signPfxFilesDir and
        /// also where the counter-signing certificate is opened for the check.
        /// </summary>
        private static readonly string PfxDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pfx");

        [Fact]
        public void PresenterListsThePfxCertificate()
        {
            // The folder holds one PFX, so exactly one certificate entry is expected, with owner,
            // number, resource type and validity read from that certificate.
            var info = Assert.Single(LoadPresenter().CertiticateInfos);
            Assert.Equal("Deneme Yazılım A.Ş.", info.OwnerName);
            Assert.Equal("1234567890", info.VknTckn);
            Assert.Equal(ESignResourceType.PfxFile, info.ResourceType);
            Assert.Equal(new DateTime(2024, 1, 1), info.validFrom);
            Assert.Equal(new DateTime(2036, 1, 1), info.validTo);
        }

        [Fact]
        public void SignXmlSerialCounterSignsTheIntegratorSignature()
        {
            var presenter = LoadPresenter();
            string hashKey = presenter.CertiticateInfos[0].HashStructreKeyValue;
            using (var integratorKey = new RSACryptoServiceProvider(2048))
            {
                // The PIN is registered under the same hash key that signXmlSerial receives, so
                // the manager can open the matching PFX.
                presenter.setPinInfo(hashKey, "123456");
                var result = presenter.signXmlSerial(Encoding.UTF8.GetBytes(IntegratorSignedXml(integratorKey)), hashKey);
                Assert.True(result.success, string.Join("\n", result.getErrors));

                // Read back as the program sends it: the returned document's text.
                var doc = new XmlDocument { PreserveWhitespace = true };
                // PreserveWhitespace keeps the whitespace the digests cover when the text is
                // parsed again.
                doc.LoadXml(((XmlDocument)result.returnedValue).OuterXml);
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
                ns.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");
                var parent = (XmlElement)doc.SelectSingleNode("/Invoice/ds:Signature", ns);
                // The counter-signature is expected inside the integrator's signature, under the
                // XAdES unsigned signature properties of its ds:Object.
                var counter = (XmlElement)parent.SelectSingleNode("ds:Object/xades:QualifyingProperties/xades:UnsignedProperties/xades:UnsignedSignatureProperties/xades:CounterSignature/ds:Signature", ns);

                var original = new SignedXml(doc);
                original.LoadXml(parent);
                // The original signature must still verify: its enveloped transform drops the
                // whole ds:Signature element before digesting, so content added beneath it changes
                // no digest.
                Assert.True(original.CheckSignature(integratorKey));
                var counterSignature = new SignedXml(doc);
                counterSignature.LoadXml(counter);
                // Passing true checks only the signature value against the certificate's key,
                // without building a chain that a test certificate could not complete.
                Assert.True(counterSignature.CheckSignature(new X509Certificate2(Path.Combine(PfxDir, "123456_deneme.pfx"), "123456"), true));
                // XAdES counter-signing binds to the signature value by Id, so one reference must
                // point at that Id with the CountersignedSignature type.
                string signatureValueId = ((XmlElement)parent.SelectSingleNode("ds:SignatureValue", ns)).GetAttribute("Id");
                Assert.Contains(counterSignature.SignedInfo.References.Cast<Reference>(),
                    r => r.Uri == "#" + signatureValueId && r.Type == "http://uri.etsi.org/01903#CountersignedSignature");
            }
        }

        [Fact]
        public void SignXmlSerialRefusesAnExpiredCertificate()
        {
            // A self-signed certificate whose validity window lies wholly in the past is saved as
            // a PFX in a fresh folder, so the presenter loads only that certificate.
            string dir = Path.Combine(Path.GetTempPath(), "expired-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            var pair = keys.GenerateKeyPair();
            var name = new X509Name("CN=Eski Firma,SERIALNUMBER=2222222222");
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.One);
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(new DateTime(2020, 1, 1));
            generator.SetNotAfter(new DateTime(2021, 1, 1));
            generator.SetPublicKey(pair.Public);
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature));
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("eski", new AsymmetricKeyEntry(pair.Private),
                new[] { new X509CertificateEntry(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private))) });
            using (var file = File.Create(Path.Combine(dir, "222222_eski.pfx")))
                store.Save(file, "222222".ToCharArray(), new SecureRandom());

            var presenter = LoadPresenter(dir);
            string hashKey = presenter.CertiticateInfos[0].HashStructreKeyValue;
            presenter.setPinInfo(hashKey, "222222");
            using (var integratorKey = new RSACryptoServiceProvider(2048))
            {
                var result = presenter.signXmlSerial(Encoding.UTF8.GetBytes(IntegratorSignedXml(integratorKey)), hashKey);
                // Exactly one error is expected, and it must be the certificate validation
                // message.
                Assert.Equal("Sertifika validasyon testlerinden geçemedi...", Assert.Single(result.getErrors));
            }
        }

        [Fact]
        public void VerifySignedXmlRejectsAChangedDocument()
        {
            var presenter = LoadPresenter();
            using (var integratorKey = new RSACryptoServiceProvider(2048))
            {
                string xml = IntegratorSignedXml(integratorKey);
                Assert.True(presenter.verifySignedXML(Encoding.UTF8.GetBytes(xml)).success);
                // Changing the invoice ID alters the bytes the enveloped reference digests, so the
                // second check must fail while the untouched document passes.
                Assert.False(presenter.verifySignedXML(Encoding.UTF8.GetBytes(xml.Replace("ABC2024000000001", "ABC2024000000002"))).success);
            }
        }

        /// <summary>
        /// Opens a config with the signing settings the way Form1 does, and loads the PFX
        /// certificates into a presenter as loadCertificateInfos does.
        /// </summary>
        internal static HMECertificatePresenter LoadPresenter(string pfxDir = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "signing-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            // Only signPfxFilesDir points at a real folder, either the one passed in or the shared
            // PFX folder; the other values are relative paths as written.
            string[,] settings =
            {
                { "licenseFilePath", "lisans.xml" }, { "errorLogFilePath", "log/error.log" },
                { "warningLogFilePath", "log/warning.log" }, { "stdLogFilePath", "log/std.log" },
                { "smartCardConfigFilePath", "smartcard-config.xml" }, { "xmlSignConfFilePath", "xmlsignature-config.xml" },
                { "dsSignatureParentNodeName", "ext:ExtensionContent" }, { "signPfxFilesDir", pfxDir ?? PfxDir },
                { "cryptPfxFilesDir", "pfx" }, { "resourcemanagers", "PfxFile" },
                { "certValidationFile", "certval-policy.xml" }, { "certValidationFileMM", "certval-policy-mm.xml" },
                { "policyFilePath", "policy.xml" }, { "contextPath", "." },
            };
            var xml = new StringBuilder("<configuration><appSettings>");
            for (int i = 0; i < settings.GetLength(0); i++)
                xml.AppendFormat("<add key=\"{0}\" value=\"{1}\" />", settings[i, 0], settings[i, 1]);
            File.WriteAllText(Path.Combine(dir, "app.config"), xml.Append("</appSettings></configuration>").ToString());
            // A mapped exe configuration loads this exact file as a Configuration object and
            // leaves the test process's own config untouched.
            var config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(dir, "app.config") }, ConfigurationUserLevel.None);

            var presenter = new HMECertificatePresenter(config);
            // Registering the PFX manager is the step that loads the certificates, and any failure
            // messages appear in the assertion text.
            var result = presenter.addNewCertificateResourceManager(new HMPfxManager());
            Assert.True(result.success, string.Join("\n", result.getErrors));
            return presenter;
        }

        /// <summary>
        /// An invoice carrying the integrator's enveloped signature, made with SignedXml and a key
        /// of the test's own.
        /// </summary>
        private static string IntegratorSignedXml(RSA key)
        {
            // PreserveWhitespace keeps the newline and indentation as they were when signed,
            // because the digest covers them.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml("<Invoice xmlns:cbc=\"" + Cbc + "\">\n  <cbc:ID>ABC2024000000001</cbc:ID>\n</Invoice>");
            var signedXml = new SignedXml(doc) { SigningKey = key, KeyInfo = new KeyInfo() };
            signedXml.KeyInfo.AddClause(new RSAKeyValue(key));
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            var reference = new Reference("") { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            // An empty URI with the enveloped transform digests the whole invoice except the
            // signature, which is appended afterwards.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();

            // The program looks the signature up as "ds:Signature" with an Id, so it gets that
            // prefix and an Id, and its SignedInfo is signed again, canonicalised as in its place
            // (where the root's cbc namespace is in scope).
            var signature = new XmlDocument { PreserveWhitespace = true };
            // For example, <Signature xmlns="…"> becomes <ds:Signature Id="Signature_1"
            // xmlns:ds="…">, and every closing tag such as </SignedInfo> becomes </ds:SignedInfo>.
            signature.LoadXml(signedXml.GetXml().OuterXml.Replace("<", "<ds:").Replace("<ds:/", "</ds:").Replace(" xmlns=", " Id=\"Signature_1\" xmlns:ds="));
            var signedInfo = new XmlDocument { PreserveWhitespace = true };
            signedInfo.LoadXml(signature.DocumentElement["ds:SignedInfo"].OuterXml);
            // Inclusive C14N of SignedInfo in place would also emit namespace declarations from
            // its ancestors, so declaring cbc on the detached copy produces the bytes a verifier
            // hashes.
            signedInfo.DocumentElement.SetAttribute("xmlns:cbc", Cbc);
            var c14n = new XmlDsigC14NTransform();
            c14n.LoadInput(signedInfo);
            var canonical = new MemoryStream();
            ((Stream)c14n.GetOutput(typeof(Stream))).CopyTo(canonical);
            signature.DocumentElement["ds:SignatureValue"].InnerText =
                Convert.ToBase64String(key.SignData(canonical.ToArray(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // ImportNode copies the signature into the invoice document, where it becomes the
            // root's last child.
            doc.DocumentElement.AppendChild(doc.ImportNode(signature.DocumentElement, true));
            return doc.OuterXml;
        }
    }
}
