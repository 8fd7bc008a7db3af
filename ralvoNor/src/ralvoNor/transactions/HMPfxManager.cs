/*
 * Loads signing certificates from PKCS#12 (.pfx) files in a configured folder and uses them to
 * produce XAdES signatures on XML documents: enveloped signatures under a chosen element, and
 * counter-signatures over an existing signature. refreshSignCertificates fills signCertificateHash
 * and pfxFilePaths. Each signing method then looks a certificate up by hashKey, validates it,
 * reopens its file with the stored PIN through getCertificateFromPfx, and passes this manager as
 * BaseSigner to the library's sign call. That call signs with the key getCertificateFromPfx has
 * just loaded into the instance fields. Every public method except speedysignXML holds one static
 * lock, so loading a key and signing with it cannot interleave with another call.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.crypto;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;
using tr.gov.tubitak.uekae.esya.api.crypto.provider.bouncy;
using tr.gov.tubitak.uekae.esya.api.crypto.util;
using tr.gov.tubitak.uekae.esya.api.xmlsignature;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.config;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.keyinfo.x509;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.xades;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.resolver;

namespace ralvoNor.transactions
{
    /// <summary>
    /// Acts both as the certificate resource manager for PFX files and as the BaseSigner the esya
    /// XML signature library uses to get the algorithm, the signing certificate and the raw
    /// signature.
    /// </summary>
    public class HMPfxManager : HMECertificateResourceManager, BaseSigner
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so it is one lock shared by every instance; refresh and all signing methods hold
        /// it around the whole load-then-sign sequence.
        /// </summary>
        static readonly Object locker = new Object();
        /// <summary>
        /// Holds the certificate of the alias last examined, by getCertificateFromPfx or by the
        /// refresh scan.
        /// </summary>
        private Org.BouncyCastle.Pkcs.X509CertificateEntry signingBouncyCert;
        /// <summary>
        /// Private key entry that signData signs with; it changes only when an alias with
        /// digital-signature key usage is found.
        /// </summary>
        private Org.BouncyCastle.Pkcs.AsymmetricKeyEntry signingBouncyKeyEntry;
        /// <summary>
        /// One fixed byte prefix per digest algorithm, picked by getPrefixForDigestAlg and placed
        /// in front of the raw digest in getSignatureInput; the values are used as they stand.
        /// </summary>
        private static readonly byte[] sha1Prefix = new byte[] { 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e, 0x03, 0x02, 0x1a, 0x05, 0x00, 0x04, 0x14 };
        private static readonly byte[] sha256Prefix = new byte[] { 0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20 };
        private static readonly byte[] sha384Prefix = new byte[] { 0x30, 0x41, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x02, 0x05, 0x00, 0x04, 0x30 };
        private static readonly byte[] sha512Prefix = new byte[] { 0x30, 0x51, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x03, 0x05, 0x00, 0x04, 0x40 };
        /// <summary>
        /// Fixed at RSA-SHA256 here; it sets both the algorithm signData signs with and the digest
        /// getSignatureInput derives.
        /// </summary>
        private string signatureAlgorithmStr = Algorithms.SIGNATURE_RSA_SHA256;
        /// <summary>
        /// Set together with signingBouncyKeyEntry, so it names the certificate whose key signData
        /// will use; sign compares its serial number.
        /// </summary>
        private ECertificate signingCertificate;
        /// <summary>
        /// Optional; while null, sign skips the serial-number comparison.
        /// </summary>
        private ECertificate signRequestCertificate;
        /// <summary>
        /// The PFX file each signing certificate came from, by its hash key.
        /// </summary>
        private readonly Dictionary<String, String> pfxFilePaths = new Dictionary<String, String>();

        /// <summary>
        /// The inherited certificate map starts empty, so a signing call made before
        /// refreshSignCertificates fails its hashKey lookup and returns the "reference not found"
        /// error.
        /// </summary>
        public HMPfxManager()
        {
            this.ResourceType = elbelia.common.Enums.ESignResourceType.PfxFile;
            signCertificateHash = new Dictionary<String, CertificateSource>();
        }



        /// <summary>
        /// Walks the store's aliases in enumeration order and takes the first certificate whose key
        /// usage allows digital signature, setting the key entry and signingCertificate from that
        /// alias and returning it. If no alias qualifies it returns null; signingBouncyCert then
        /// holds the last alias's certificate, and the key entry and signingCertificate keep their
        /// earlier values.
        /// </summary>
        private ECertificate getCertificateFromPfx(String aPfxFilePath, String aPassword)
        {
            FileStream fs = new FileStream(aPfxFilePath, FileMode.Open, FileAccess.Read);
            Pkcs12Store p12 = new Pkcs12StoreBuilder().Build();
            // A wrong password makes Load throw, and the exception goes to the calling method's
            // catch.
            p12.Load(fs, aPassword.ToCharArray());
            fs.Close();
            IEnumerator enumerator = p12.Aliases.GetEnumerator();
            while (enumerator.MoveNext())
            {
                String alias = (String)enumerator.Current;
                signingBouncyCert = p12.GetCertificate(alias);
                ECertificate eCert = new ECertificate(signingBouncyCert.Certificate.GetEncoded());
                if (eCert.getExtensions().getKeyUsage().isDigitalSignature())
                {
                    signingBouncyKeyEntry = p12.GetKey(alias);
                    signingCertificate = eCert;
                    return signingCertificate;
                }
            }

            return null;
        }

        /// <summary>
        /// SHA-1, SHA-256 and SHA-384 must match the constant exactly; SHA-512 is compared after
        /// upper-casing the input. Any other name throws ESYAException. Example:
        /// Algorithms.DIGEST_SHA256 returns the 19-byte sha256Prefix.
        /// </summary>
        private byte[] getPrefixForDigestAlg(String aDigestAlg)
        {

            if (aDigestAlg.Equals(Algorithms.DIGEST_SHA1))
            {
                return sha1Prefix;
            }
            else if (aDigestAlg.Equals(Algorithms.DIGEST_SHA256))
                return sha256Prefix;
            else if (aDigestAlg.Equals(Algorithms.DIGEST_SHA384))
                return sha384Prefix;
            else if (aDigestAlg.ToUpper().Equals(Algorithms.DIGEST_SHA512))
                return sha512Prefix;
            else throw new ESYAException(aDigestAlg + " UnKnown digest algorithm");
        }

        /// <summary>
        /// Builds the bytes an RSA signer would sign: the digest of aData, with the digest
        /// algorithm taken from signatureAlgorithmStr, preceded by that algorithm's prefix.
        /// Example: with RSA-SHA256, the 32-byte SHA-256 digest follows the 19-byte prefix, giving
        /// 51 bytes.
        /// </summary>
        private byte[] getSignatureInput(byte[] aData)
        {
            DigestAlg digestAlg = null;
            String digestAlgStr = null;
            try
            {
                // Both lookups come from the library; an ESYAException from either is rethrown
                // wrapped, with the original kept as the inner exception.
                digestAlgStr = Algorithms.getDigestAlgOfSignatureAlg(signatureAlgorithmStr);
                digestAlg = DigestAlg.fromName(digestAlgStr);
            }
            catch (ESYAException e)
            {
                minoDor.Globals.logExceptions(e);
                throw new ESYAException("UnKnown Digest Algorithm",e);
            }
            catch (Exception ex)
            {
                minoDor.Globals.logExceptions(ex);
                throw new Exception(digestAlg + " algorithm is not supported");
            }

            byte[] digest = DigestUtil.digest(digestAlg, aData);
            byte[] prefix = getPrefixForDigestAlg(digestAlgStr);
            // The result is sized to hold both parts exactly: the prefix goes first, then the
            // digest at offset prefix.Length.
            byte[] prefixedDigest = new byte[prefix.Length + digest.Length];
            Array.Copy(prefix, 0, prefixedDigest, 0, prefix.Length);
            Array.Copy(digest, 0, prefixedDigest, prefix.Length, digest.Length);
            return prefixedDigest;
        }

        /// <summary>
        /// Passing null turns off the serial-number check in sign.
        /// </summary>
        public void setSignRequestCertificate(ECertificate signRequestCertificate)
        {
            this.signRequestCertificate = signRequestCertificate;
        }

        /// <summary>
        /// Signs with the private key loaded last: the chosen certificate's, opened with its PIN
        /// just before signing. If none is loaded, the key entry is null and this throws.
        /// </summary>
        private byte[] signData(byte[] aData)
        {

            // A new signer is built on each call, so a change to signatureAlgorithmStr takes
            // effect on the next signature.
            BouncySigner signer = new BouncySigner(SignatureAlg.fromName(signatureAlgorithmStr));


            AsymmetricKeyParameter privateKeyParam = signingBouncyKeyEntry.Key;
            signer.init(privateKeyParam);
            return signer.sign(aData);
        }


        /// <summary>
        /// BaseSigner entry point. When a requested certificate is set, the loaded PFX certificate
        /// must have the same hex serial number, otherwise it throws with a message saying the two
        /// certificates differ. Every exception is logged, printed to the console and rethrown, so
        /// it reaches the library's sign call and then the catch of the signing method that started
        /// it.
        /// </summary>
        public byte[] sign(byte[] aData)
        {
            try
            {
                if (signRequestCertificate != null)
                    if (signingCertificate.getSerialNumberHex().CompareTo(signRequestCertificate.getSerialNumberHex()) != 0)
                        throw new Exception("Pfx içindeki sertifika ile imzalanmak istenen sertifika birbirinden farklı.");
                return signData(aData);
            }
            catch (Exception e)
            {
                minoDor.Globals.logExceptions(e);
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// Returns the fixed algorithm name that signData also uses.
        /// </summary>
        public String getSignatureAlgorithmStr()
        {
            return signatureAlgorithmStr;
        }

        /// <summary>
        /// Returns the certificate loaded last by getCertificateFromPfx or by the refresh scan, or
        /// null before any load.
        /// </summary>
        public ECertificate getSigningCertificate()
        {
            return signingCertificate;
        }

        /// <summary>
        /// Rebuilds the certificate map from every file in the configured PFX folder, one entry per
        /// file: the first alias with digital-signature key usage. The map is cleared first, so
        /// entries from earlier scans are dropped. Any exception ends the scan: entries added so
        /// far stay, and the returned result carries the error instead of the exception.
        /// </summary>
        public override elbelia.common.result refreshSignCertificates()
        {
            lock (locker)
            {
                elbelia.common.result refreshResult = new elbelia.common.result();
                try
                {
                    signCertificateHash.Clear();

                    foreach (String pfxFilePath in Directory.GetFiles(kamusmSign.Configurations.ConfigrationManagerBridge.SignPfxFilesDir))
                    {
                        // The suffix comparison is case-sensitive, so a name ending in ".PFX" is
                        // skipped.
                        if (pfxFilePath.EndsWith(".pfx"))
                        {
                            FileStream fs = new FileStream(pfxFilePath, FileMode.Open, FileAccess.Read);
                            Pkcs12Store p12 = new Pkcs12StoreBuilder().Build();
                            // The PIN is the first six characters of the file name; for example
                            // "123456_x.pfx" gives "123456". A name shorter than six characters
                            // makes Substring throw, which ends the scan through the outer catch.
                            string pin = new FileInfo(pfxFilePath).Name.Substring(0, 6);
                            p12.Load(fs, pin.ToCharArray());
                            fs.Close();
                            IEnumerator enumerator = p12.Aliases.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                String alias = (String)enumerator.Current;
                                // These fields are shared by the whole manager. Each file with a
                                // signing key overwrites them; signing opens the chosen
                                // certificate's own file again with the PIN it is given.
                                signingBouncyCert = p12.GetCertificate(alias);
                                ECertificate eCert = new ECertificate(signingBouncyCert.Certificate.GetEncoded());
                                if (eCert.getExtensions().getKeyUsage().isDigitalSignature())
                                {
                                    signingBouncyKeyEntry = p12.GetKey(alias);
                                    signingCertificate = eCert;
                                    CertificateSource tempCertSource = new CertificateSource()
                                    {
                                        eSignResourceType = this.ResourceType,
                                        cardType = null,
                                        certificate = eCert,
                                        pin = pin,
                                        slot = 0,
                                        smartCard = null,
                                    };
                                    // Dictionary.Add throws on an Id already present, which also
                                    // ends the scan through the outer catch.
                                    signCertificateHash.Add(tempCertSource.Id, tempCertSource);
                                    // Records where the certificate came from, so the signing
                                    // methods can reopen that same file to load its key.
                                    pfxFilePaths[tempCertSource.Id] = pfxFilePath;
                                    // Only the first qualifying alias of a file is registered.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error text is the resource type, a fixed refresh-error string and the
                    // exception message.
                    minoDor.Globals.logExceptions(ex);
                    refreshResult.addError(this.ResourceType.ToString() + ": " + utils.AppStrings.ErrorStrings.RefreshCertificateError
                        + ": " + ex.Message);
                }
                return refreshResult;
            }
        }

        /// <summary>
        /// Adds an enveloped XAdES signature to the document under the element that path names,
        /// signed with the certificate registered under hashKey. Every failure, whether a missing
        /// element, an unknown key, a failed validation, a missing PIN or an exception, comes back
        /// as an error in the result. On success, returnedValue holds the modified XmlDocument.
        /// </summary>
        public override elbelia.common.result signXML(byte[] xmlAsByteArray, String hashKey, String path)
        {
            lock (locker)
            {
                elbelia.common.result returnResult = new elbelia.common.result();
                try
                {



                    XmlDocument docXml = new XmlDocument();
                    elbelia.common.HmExtensions.LoadBytearray(docXml, xmlAsByteArray);
                    XmlElement elmParent = null;
                    try
                    {
                        // Each '/'-separated segment is searched across the whole document by
                        // qualified name, prefix included, and each overwrites elmParent. Only the
                        // last segment decides the parent: "a/ds:X" gives the first ds:X element
                        // anywhere. If nothing matches, elmParent is null, and AppendChild below
                        // throws into the outer catch.
                        String[] signPath = path.Split('/');
                        for (int i = 0; i < signPath.Length; i++)
                        {
                            elmParent = (XmlElement)docXml.GetElementsByTagName(signPath[i]).Item(0);

                        }
                    }
                    catch (NullReferenceException e)
                    {
                        logger.Error(minoDor.Logging.logPattern
                            , "T", "", e.ToString());
                        returnResult.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return returnResult;
                    }

                    // The document is attached to the context so the new signature's elements are
                    // created in it.
                    Context context = new Context(kamusmSign.Configurations.ConfigrationManagerBridge.ContextPath);
                    Config conf = new Config(kamusmSign.Configurations.ConfigrationManagerBridge.XmlSignConfFilePath);

                    context.Config = conf;
                    context.Document = docXml;

                    XMLSignature signature = new XMLSignature(context, false);

                    String tempSignId = "Signature_";
                    // For Invoice and ApplicationResponse roots, the Id uses the text of the first
                    // cbc:ID element, e.g. cbc:ID "ABC001" gives "Signature_ABC001". Other roots
                    // get a new GUID. If no cbc:ID exists, Item(0) is null and reading InnerText
                    // throws into the outer catch.
                    if (docXml.DocumentElement.Name == "Invoice" || docXml.DocumentElement.Name == "ApplicationResponse")
                    {
                        tempSignId += docXml.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        tempSignId += System.Guid.NewGuid().ToString();
                    }

                    signature.Id = tempSignId;
                    // The signature is placed in the document before the reference is added; the
                    // enveloped transform then leaves the Signature element out of the digest
                    // computed over the document.
                    elmParent.AppendChild(signature.Element);
                    Transforms transforms = new Transforms(context);

                    Transform transform = new Transform(context, TransformType.ENVELOPED.Url);
                    transforms.addTransform(transform);
                    // The empty URI makes the reference cover the whole document, digested with
                    // SHA-256.
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);

                    // Matches signatureAlgorithmStr, so the method declared in SignedInfo agrees
                    // with the one signData uses.
                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;

                    CertificateSource certSource = null;
                    try
                    {
                        // An unknown hashKey throws KeyNotFoundException, which is turned into the
                        // "reference not found" error here.
                        certSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }
                    if (certSource == null)
                    {
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }

                    ECertificate certificate = null;

                    try
                    {
                        certificate = certSource.certificate;

                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }
                    if (certificate == null)
                    {
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }

                    // validateCertificate is inherited; if it returns false, nothing is signed and
                    // the validation error is returned.
                    if (validateCertificate(certificate))
                    {
                        // Only the stored PIN is used; if it is null or empty, no file is opened.
                        if (String.IsNullOrEmpty(certSource.pin))
                        {
                            returnResult.addError("PIN bilgisi verilmemiş");
                            return returnResult;
                        }

                        var cert = certificate.asX509Certificate2();
                        var keyIn1 = cert.PublicKey.Key;
                        // KeyInfo receives the public key value first and then the certificate.
                        signature.addKeyInfo(keyIn1);
                        signature.addKeyInfo(certificate);

                        KeyInfo keyInfo = signature.createOrGetKeyInfo();
                        int elementCount = keyInfo.ElementCount;
                        // The subject name is added to the first KeyInfo element whose runtime
                        // type is X509Data or a base of it; the loop stops after that one.
                        for (int i = 0; i < elementCount; i++)
                        {
                            KeyInfoElement keyInfoElement = keyInfo.get(i);
                            if (keyInfoElement.GetType().IsAssignableFrom(typeof(X509Data)))
                            {
                                X509Data x509Data = (X509Data)keyInfoElement;

                                X509SubjectName subName = new X509SubjectName(context, certificate.getSubject().stringValue());
                                x509Data.add(subName);
                                break;
                            }
                        }

                        // Every signature gets the same single claimed role string.
                        SignerRole role = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                        signature.QualifyingProperties.SignedSignatureProperties.SignerRole = role;

                        // Uses the machine's local clock time.
                        signature.QualifyingProperties.SignedSignatureProperties.SigningTime = System.DateTime.Now;
                        // Must run right before sign: it reopens the certificate's own file with
                        // its PIN and sets the key fields that sign and signData read. A hashKey
                        // missing from pfxFilePaths throws into the outer catch. The return value
                        // is not used.
                        getCertificateFromPfx(pfxFilePaths[hashKey], certSource.pin);
                        // Still inside the lock, so no other call can load a different key between
                        // the previous line and this one.
                        signature.sign(this);

                        returnResult = new elbelia.common.result();
                        returnResult.returnedValue = docXml;
                        return returnResult;
                    }
                    else
                    {
                        returnResult = new elbelia.common.result();
                        returnResult.addError("Sertifika validasyon testlerinden geçemedi...");
                        return returnResult;
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including those rethrown by sign, becomes a single error
                    // whose text ends with the exception message.
                    minoDor.Globals.logExceptions(e);
                    returnResult = new elbelia.common.result();
                    returnResult.addError("Fatura imzalama sırasında bir hata oluştu: " + e.Message);
                    return returnResult;
                }
            }
        }

        public override elbelia.common.result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            throw new Exception("not implemented");
        }

        /// <summary>
        /// Adds a counter-signature to XML that already holds a signature, using the certificate
        /// registered under hashKey. The input is written to a file because the library parses it
        /// through Resolver. On success, returnedValue holds the library's parsed document, not the
        /// input bytes.
        /// </summary>
        public override elbelia.common.result signSerialXML(byte[] signedXmlAsByteArray, String hashKey)
        {
            lock (locker)
            {
                elbelia.common.result returnResult = new elbelia.common.result();


                try
                {

                    Guid tempValue = Guid.NewGuid();
                    // The path is relative, so the file is created in the process's current
                    // working directory under a new GUID name.
                    String tempPath = tempValue.ToString() + ".xml";
                    File.WriteAllBytes(tempPath, signedXmlAsByteArray);

                    Context context = new Context(kamusmSign.Configurations.ConfigrationManagerBridge.ContextPath);
                    Config conf = new Config(kamusmSign.Configurations.ConfigrationManagerBridge.XmlSignConfFilePath);
                    context.Config = conf;


                    // Parses the existing signature from the written file and starts a
                    // counter-signature over it; everything after this configures that
                    // counter-signature.
                    XMLSignature signature = XMLSignature.parse(Resolver.resolve(tempPath, context), context).createCounterSignature();

                    Transforms transforms = new Transforms(context);
                    Transform transform = new Transform(context, TransformType.ENVELOPED.Url);
                    transforms.addTransform(transform);
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;



                    String signId = "";
                    XmlDocument doc = new XmlDocument();
                    // The bytes are loaded a second time into a separate XmlDocument, used only to
                    // read the existing signature's Id.
                    elbelia.common.HmExtensions.LoadBytearray(doc, signedXmlAsByteArray);

                    // Takes the Id attribute of the first element named exactly "ds:Signature".
                    // Example: "Signature_ABC001" gives "Counter_Signature_ABC001". A missing
                    // element or attribute throws into the outer catch.
                    signId = doc.GetElementsByTagName("ds:Signature")[0].Attributes["Id"].Value;
                    signature.Id = "Counter_" + signId;


                    CertificateSource certSource = null;
                    try
                    {
                        // The lookup and its null checks follow the same rules as in signXML.
                        certSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }
                    if (certSource == null)
                    {
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }

                    ECertificate certificate = null;

                    try
                    {
                        certificate = certSource.certificate;

                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }
                    if (certificate == null)
                    {
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }
                    // The certificate is validated before any key info is added.
                    if (!validateCertificate(certificate))
                    {
                        returnResult.addError("Sertifika validasyon testlerinden geçemedi...");
                        return returnResult;
                    }

                    // Only the certificate is added here; the public key value is appended after
                    // the role, so its KeyInfo order differs from signXML's.
                    signature.addKeyInfo(certificate);
                    KeyInfo keyInfo = signature.createOrGetKeyInfo();
                    int elementCount = keyInfo.ElementCount;
                    for (int i = 0; i < elementCount; i++)
                    {
                        KeyInfoElement keyInfoElement = keyInfo.get(i);
                        if (keyInfoElement.GetType().IsAssignableFrom(typeof(X509Data)))
                        {
                            X509Data x509Data = (X509Data)keyInfoElement;

                            X509SubjectName subName = new X509SubjectName(context, certificate.getSubject().stringValue());
                            x509Data.add(subName);
                            break;
                        }
                    }

                    SignerRole role = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                    signature.QualifyingProperties.SignedSignatureProperties.SignerRole = role;

                    // Adds the certificate's public key to the same KeyInfo as a KeyValue element.
                    signature.KeyInfo.add(new KeyValue(context, certificate.asX509Certificate2().PublicKey.Key));





                    signature.QualifyingProperties.SignedSignatureProperties.SigningTime = System.DateTime.Now;
                    // Here the PIN is checked after the signature is built, so a missing PIN still
                    // returns before any key is loaded.
                    if (String.IsNullOrEmpty(certSource.pin))
                    {
                        returnResult.addError("PIN bilgisi verilmemiş");
                        return returnResult;
                    }
                    // Loads the key for hashKey into the instance fields just before signing, for
                    // the same reason as in signXML.
                    getCertificateFromPfx(pfxFilePaths[hashKey], certSource.pin);
                    signature.sign(this);
                    // Runs only once signing has succeeded.
                    File.Delete(tempPath);

                    returnResult.returnedValue = signature.Document;
                    return returnResult;
                }
                catch (Exception e)
                {
                    minoDor.Globals.logExceptions(e);
                    returnResult = new elbelia.common.result();
                    returnResult.addError("Seri imzalama sırasında bir hata oluştu: " + e.Message);
                    return returnResult;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as signXML and returns the same results. The out timestamp is set
        /// to null at entry and is still null on every return.
        /// </summary>
        public override elbelia.common.result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp)
        {
            lock (locker)
            {
                elbelia.common.result returnResult = new elbelia.common.result();
                timestamp = null;
                try
                {



                    XmlDocument docXml = new XmlDocument();
                    elbelia.common.HmExtensions.LoadBytearray(docXml, xmlAsByteArray);
                    XmlElement elmParent = null;
                    try
                    {
                        String[] signPath = path.Split('/');
                        for (int i = 0; i < signPath.Length; i++)
                        {
                            // Only the last path segment decides the parent element, as in
                            // signXML.
                            elmParent = (XmlElement)docXml.GetElementsByTagName(signPath[i]).Item(0);

                        }

                    }
                    catch (NullReferenceException e)
                    {
                        logger.Error(minoDor.Logging.logPattern
                            , "T", "", e.ToString());
                        returnResult.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return returnResult;
                    }

                    Context context = new Context(kamusmSign.Configurations.ConfigrationManagerBridge.ContextPath);
                    Config conf = new Config(kamusmSign.Configurations.ConfigrationManagerBridge.XmlSignConfFilePath);

                    context.Config = conf;
                    context.Document = docXml;

                    XMLSignature signature = new XMLSignature(context, false);

                    String tempSignId = "Signature_";
                    // The signature Id follows the same cbc:ID-or-GUID rule as signXML.
                    if (docXml.DocumentElement.Name == "Invoice" || docXml.DocumentElement.Name == "ApplicationResponse")
                    {
                        tempSignId += docXml.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        tempSignId += System.Guid.NewGuid().ToString();
                    }

                    signature.Id = tempSignId;
                    elmParent.AppendChild(signature.Element);
                    Transforms transforms = new Transforms(context);

                    Transform transform = new Transform(context, TransformType.ENVELOPED.Url);
                    transforms.addTransform(transform);
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);

                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;

                    CertificateSource certSource = null;
                    try
                    {
                        // An unknown hashKey is reported as the "reference not found" error.
                        certSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }
                    if (certSource == null)
                    {
                        returnResult.addError("Talep edilen e-imza referansı bulunamadı");
                        return returnResult;
                    }

                    ECertificate certificate = null;

                    try
                    {
                        certificate = certSource.certificate;

                    }
                    catch (Exception ex)
                    {
                        minoDor.Globals.logExceptions(ex);
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }
                    if (certificate == null)
                    {
                        returnResult.addError("Talep edilen sertifika bulunamadı");
                        return returnResult;
                    }

                    // The certificate must pass validation before the PIN check, the key info and
                    // the signing steps.
                    if (validateCertificate(certificate))
                    {
                        if (String.IsNullOrEmpty(certSource.pin))
                        {
                            returnResult.addError("PIN bilgisi verilmemiş");
                            return returnResult;
                        }

                        var cert = certificate.asX509Certificate2();
                        var keyIn1 = cert.PublicKey.Key;
                        signature.addKeyInfo(keyIn1);
                        signature.addKeyInfo(certificate);

                        KeyInfo keyInfo = signature.createOrGetKeyInfo();
                        int elementCount = keyInfo.ElementCount;
                        for (int i = 0; i < elementCount; i++)
                        {
                            KeyInfoElement keyInfoElement = keyInfo.get(i);
                            if (keyInfoElement.GetType().IsAssignableFrom(typeof(X509Data)))
                            {
                                X509Data x509Data = (X509Data)keyInfoElement;

                                X509SubjectName subName = new X509SubjectName(context, certificate.getSubject().stringValue());
                                x509Data.add(subName);
                                break;
                            }
                        }

                        SignerRole role = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                        signature.QualifyingProperties.SignedSignatureProperties.SignerRole = role;

                        signature.QualifyingProperties.SignedSignatureProperties.SigningTime = System.DateTime.Now;
                        // Reopens the certificate's own file and loads its key right before
                        // signing.
                        getCertificateFromPfx(pfxFilePaths[hashKey], certSource.pin);
                        signature.sign(this);

                        returnResult = new elbelia.common.result();
                        // The document is returned as an XmlDocument with the signature appended
                        // under elmParent.
                        returnResult.returnedValue = docXml;
                        return returnResult;
                    }
                    else
                    {
                        returnResult = new elbelia.common.result();
                        returnResult.addError("Sertifika validasyon testlerinden geçemedi...");
                        return returnResult;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are reported with the same message prefix as signXML.
                    minoDor.Globals.logExceptions(e);
                    returnResult = new elbelia.common.result();
                    returnResult.addError("Fatura imzalama sırasında bir hata oluştu: " + e.Message);
                    return returnResult;
                }
            }
        }
    }
}
