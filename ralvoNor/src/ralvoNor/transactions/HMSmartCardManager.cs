/*
 * Finds signing certificates on PKCS#11 smart cards and uses them to sign XML documents with the
 * ESYA XML signature library. refreshSignCertificates scans every configured card type and slot
 * and fills the certificate dictionary with CertificateSource entries keyed by their Id. signXML,
 * signXmlWithTimestamp and signSerialXML look an entry up by that key and run validateCertificate
 * on it. They then open a fresh session on the recorded card type and slot, log in with the
 * entry's PIN and sign. Refresh and these three signing methods all hold the same static lock, so
 * within one process they never run at the same time.
 */
using elbelia.common;
using elbelia.common.Enums;
using minoDor;
using ralvoNor.utils;
using static kamusmSign.Configurations;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.smartcard.config;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;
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
    /// Smart-card resource manager. It stores each card's slot and SmartCard handle with the
    /// certificate, so signing can reopen a session on that same slot later.
    /// </summary>
    public class HMSmartCardManager : HMECertificateResourceManager
    {
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The lock is static, so it is shared by every instance of this class. A refresh that
        /// clears and refills the dictionary cannot interleave with a signing call, even through
        /// another instance.
        /// </summary>
        static readonly object locker = new object();
        public override result refreshSignCertificates()
        {
            // The whole refresh runs under the lock, including the final console dump, so readers
            // never see a half-filled dictionary from another thread.
            lock (locker)
            {
                result res = new result();
                try
                {
                    // Clearing comes first, so a failure part-way leaves only the certificates
                    // found before it. Keys handed out by an earlier refresh may no longer
                    // resolve.
                    signCertificateHash.Clear();

                    // If the configuration file is missing or unreadable, the empty catch below
                    // ignores it. CardType then keeps whatever card-type configuration it already
                    // held, and the scan still runs.
                    SmartCardConfigParser parser = new SmartCardConfigParser();
                    try
                    {
                        CardType.applyCardTypeConfig(parser.readConfig(new FileStream(ConfigrationManagerBridge.SmartCardConfigFilePath, FileMode.Open, FileAccess.Read)));
                    }
                    catch
                    {
                    }

                    List<SmartCard> smartCards = new List<SmartCard>();
                    // Creating a SmartCard for a card type throws when that type's library or
                    // device cannot be loaded. Such types are logged and skipped, and only the
                    // ones that load are scanned for slots.
                    foreach (CardType cardType in CardType.getCardTypes())
                    {
                        try
                        {
                            SmartCard smartCard = new SmartCard(cardType);
                            smartCards.Add(smartCard);
                            Console.WriteLine("* " + cardType.getName() + " found");
                        }
                        catch (Exception ex)
                        {
                            logger.Error(Logging.logPattern, "T", "", ex.ToString());
                            Console.WriteLine("  " + cardType.getName() + " not found");
                        }
                    }

                    foreach (SmartCard smartCard in smartCards)
                    {
                        foreach (long slot in smartCard.getSlotList())
                        {
                            // Zero means no session was opened, which the finally block relies on
                            // to skip closeSession for a slot whose open never succeeded.
                            long sessionID = 0;
                            try
                            {
                                try
                                {
                                    // The retry budget covers only CKR_FUNCTION_FAILED. With
                                    // tryCount 5, failures one to five each decrement it and wait
                                    // one second. A sixth consecutive failure finds tryCount 0 and
                                    // rethrows. That makes at most six attempts and about five
                                    // seconds of waiting before the slot is given up.
                                    int tryCount = 5;

                                    while (true)
                                    {
                                        try
                                        {
                                            sessionID = smartCard.openSession(slot);
                                            break;
                                        }
                                        catch (Exception sSex)
                                        {
                                            if (sSex.Message == "CKR_FUNCTION_FAILED" && tryCount > 0)
                                            {
                                                tryCount--;
                                                System.Threading.Thread.Sleep(1000);
                                            }
                                            else
                                            {
                                                // Any other error, or the retries running out, is
                                                // logged and rethrown. The empty catch further down
                                                // then swallows it, so only this slot is skipped and
                                                // the scan moves on to the next slot.
                                                Globals.logExceptions(sSex);
                                                throw;
                                            }
                                        }
                                    }

                                    // The card returns each signing certificate as raw encoded
                                    // bytes. Each one is wrapped in an ECertificate and stored
                                    // with the card type, slot and SmartCard it came from.
                                    var signCertList = smartCard.getSignatureCertificates(sessionID);
                                    if (signCertList.Count > 0)
                                    {
                                        foreach (byte[] bytes in signCertList)
                                        {
                                            ECertificate signCert = new ECertificate(bytes);

                                            // The PIN is left null here. The signing methods
                                            // refuse an entry whose PIN is empty, so a PIN has to
                                            // be set on the entry between this refresh and any
                                            // signing call.
                                            CertificateSource certificateSource = new CertificateSource()
                                            {
                                                eSignResourceType = ESignResourceType.SmartCard,
                                                cardType = smartCard.getCardType(),
                                                certificate = signCert,
                                                pin = null,
                                                slot = slot,
                                                smartCard = smartCard
                                            };

                                            // Dictionary.Add throws on a duplicate Id. That
                                            // exception is absorbed by the per-slot empty catch,
                                            // so any later certificates on the same slot are not
                                            // added.
                                            signCertificateHash.Add(certificateSource.Id, certificateSource);
                                        }
                                    }

                                    
                                }
                                catch
                                {

                                }
                            }
                            finally
                            {
                                // Only the scanning session is closed here. The SmartCard object
                                // stays in the entry, and signing opens its own new session later.
                                if (sessionID > 0)
                                    smartCard.closeSession(sessionID);
                            }

                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error text is prefixed with ResourceType, which the constructor sets, so
                    // callers can tell which resource failed. Entries added before the failure
                    // remain in the dictionary.
                    Globals.logExceptions(ex);
                    res.addError(ResourceType.ToString() + ", " + AppStrings.ErrorStrings.RefreshCertificateError + ": " + ex.Message);
                }

                // Prints every found entry to the console, whether or not the scan above failed.
                // The printed fields are card type name, slot, subject common name, subject serial
                // number attribute, certificate serial number and token serial number.
                foreach (KeyValuePair<string, CertificateSource> keyValuePair in signCertificateHash)
                {
                    Console.WriteLine(string.Format("kartipi: {0}", keyValuePair.Value.cardType.getName()));
                    Console.WriteLine(string.Format("slot: {0}", keyValuePair.Value.slot));
                    Console.WriteLine(string.Format("firma: {0}", keyValuePair.Value.certificate.getSubject().getCommonNameAttribute()));
                    Console.WriteLine(string.Format("vkn: {0}", keyValuePair.Value.certificate.getSubject().getSerialNumberAttribute()));
                    Console.WriteLine(string.Format("srtfk serino: {0}", keyValuePair.Value.certificate.getSerialNumber()));
                    try
                    {
                        // The token serial is read from the card again and decoded as ASCII. A
                        // read failure is ignored, so that line is simply left out for the entry.
                        Console.WriteLine(string.Format("token serino: {0}", Encoding.ASCII.GetString(keyValuePair.Value.smartCard.getTokenSerialNo(keyValuePair.Value.slot))));
                    }
                    catch
                    {
                    }
                    Console.WriteLine();
                }
                return res;
            }
        }

        /// <summary>
        /// Does the same work as signXML and then upgrades the signature to XAdES-T. The signing
        /// time is reported through timestamp, which stays null on every early error return.
        /// </summary>
        public override result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp)
        {
            lock (locker)
            {
                result res = new result();
                timestamp = null;

                try
                {
                    XmlDocument myXML = new XmlDocument();
                    myXML.LoadBytearray(xmlAsByteArray);

                    XmlElement xe = null;
                    try
                    {
                        // Each path token is searched across the whole document, not under the
                        // previous match, so xe ends up as the first element named by the last
                        // token. For "a/b/c", xe is the first c element anywhere in the document.
                        string[] pathTokens = path.Split('/');
                        for (int i = 0; i < pathTokens.Length; i++)
                        {
                            xe = (XmlElement)myXML.GetElementsByTagName(pathTokens[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        logger.Error(Logging.logPattern, "T", "", ex.ToString());
                        res.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return res;
                    }

                    // The context ties the signature to the loaded document and to the configured
                    // context and signing configuration paths. Every later signature element is
                    // created against it.
                    Context context = new Context(ConfigrationManagerBridge.ContextPath);
                    context.Config = new Config(ConfigrationManagerBridge.XmlSignConfFilePath);
                    context.Document = myXML;

                    // The new signature element is appended under xe, and its reference uses an
                    // empty URI with the enveloped transform. The digest therefore covers the
                    // whole document minus the signature itself, with SHA-256 digest and
                    // RSA-SHA256 signing.
                    XMLSignature signature = new XMLSignature(context, false);

                    string signatureId = "";
                    // For Invoice and ApplicationResponse roots, the Id is built from the text of
                    // the first cbc:ID element. A root holding cbc:ID "ABC1" gets
                    // "Signature_ABC1". Any other root gets "Signature_" plus a new GUID.
                    if (myXML.DocumentElement.Name == "Invoice" || myXML.DocumentElement.Name == "ApplicationResponse")
                    {
                        signatureId = "Signature_" + myXML.GetElementsByTagName("cbc:ID")[0].InnerText;
                    }
                    else
                    {
                        signatureId = "Signature_" + Guid.NewGuid().ToString();
                    }
                    signature.Id = signatureId;

                    xe.AppendChild(signature.Element);

                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new tr.gov.tubitak.uekae.esya.api.xmlsignature.model.Transform(context, TransformType.ENVELOPED.Url));

                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;

                    // resolve signCertificateHash item..
                    CertificateSource certificateSource = null;
                    try
                    {
                        // The indexer throws KeyNotFoundException for an unknown key. The catch
                        // turns that into the same error as a null entry.
                        certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    if (certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    // resolve certificate..
                    tr.gov.tubitak.uekae.esya.api.asn.x509.ECertificate cert = null;
                    try
                    {
                        cert = certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    if (cert == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }

                    // validasyondan geç..
                    if (validateCertificate(cert))
                    {
                        if (string.IsNullOrEmpty(certificateSource.pin))
                        {
                            res.addError("PIN bilgisi verilmemiş");
                            return res;
                        }

                        IBaseSmartCard result = null;
                        try
                        {
                            // A new P11SmartCard is built from the stored card type and opened on
                            // the stored slot, separate from the SmartCard object kept in the
                            // entry.
                            result = new P11SmartCard(certificateSource.cardType);
                            result.openSession(certificateSource.slot);
                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            res.addError("İmza cihazına erişilemedi");
                            return res;
                        }

                        try
                        {
                            // A failed login closes the session and clears the stored PIN. Later
                            // calls for this entry then stop at the missing-PIN check until a PIN
                            // is set again.
                            result.login(certificateSource.pin);
                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            result.closeSession();
                            certificateSource.pin = null;
                            res.addError("Verilen PIN ile imzalayıcı oturumu açılamadı");
                            return res;
                        }

                        BaseSigner signer = null;
                        X509Certificate2 cert_ = null;
                        try
                        {
                            // create signer..
                            signer = result.getSigner(cert, certificateSource.algorithm);

                            cert_ = cert.asX509Certificate2();

                            // Adds both the public key value and the certificate to KeyInfo. The
                            // loop below then appends the subject name to the first X509Data
                            // element it finds.
                            signature.addKeyInfo(cert_.PublicKey.Key);
                            signature.addKeyInfo(cert);

                            KeyInfo keyInfo = signature.createOrGetKeyInfo();

                            int size = keyInfo.ElementCount;
                            for (int i = 0; i < size; i++)
                            {
                                KeyInfoElement element = keyInfo.get(i);
                                if (element.GetType().IsAssignableFrom(typeof(X509Data)))
                                {
                                    X509Data x509Data = (X509Data)element;
                                    X509SubjectName x509SubjectName = new X509SubjectName(context, cert.getSubject().stringValue());
                                    x509Data.add(x509SubjectName);
                                    // The break makes sure the subject name is added only once, to
                                    // the first matching element.
                                    break;
                                }
                            }

                            // Puts the fixed claimed role and the local current time into the
                            // signed XAdES properties. They are set before signing so that they
                            // fall under the signature.
                            SignerRole signerRole = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                            signature.QualifyingProperties.SignedSignatureProperties.SignerRole = signerRole;

                            signature.QualifyingProperties.SignedSignatureProperties.SigningTime = DateTime.Now;

                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            // A failure while building the signer or key info logs out and closes
                            // the session, so the token is not left logged in.
                            result.logout();
                            result.closeSession();
                            res.addError("Cihazdan imza bilgisi alınamadı");
                            return res;
                        }

                        try
                        {
                            // Sign..
                            signature.sign(signer);

                            // The out value is assigned right after signing. If upgradeToXAdES_T
                            // then throws, the outer catch returns an error, but timestamp already
                            // holds the signing time.
                            timestamp = signature.SigningTime;

                            // Adds the signature timestamp, which makes the signature XAdES-T.
                            // This still happens inside the try, so logout and closeSession run
                            // whether or not it succeeds.
                            signature.upgradeToXAdES_T();
                        }
                        finally
                        {
                            result.logout();
                            result.closeSession();
                        }

                        // The signature element was appended into myXML, so returning the document
                        // returns the signed XML.
                        res.returnedValue = myXML;

                        return res;
                    }
                    else
                    {
                        res.addError("Sertifika validasyon testlerinden geçemedi...");
                        return res;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());
                    res.addError("İmzalama sırasında bir hata oluştu: " + ex.Message);
                    return res;
                }
            }
        }

        /// <summary>
        /// Shares its steps with signXmlWithTimestamp, but stops after the basic signature with no
        /// timestamp upgrade and no timestamp output.
        /// </summary>
        public override result signXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            lock (locker)
            {
                result res = new result();

                try
                {
                    XmlDocument myXML = new XmlDocument();
                    myXML.LoadBytearray(xmlAsByteArray);

                    XmlElement xe = null;
                    try
                    {
                        // As in the timestamp variant, each token is looked up across the whole
                        // document and xe keeps only the last token's first match.
                        string[] pathTokens = path.Split('/');
                        for (int i = 0; i < pathTokens.Length; i++)
                        {
                            xe = (XmlElement)myXML.GetElementsByTagName(pathTokens[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        logger.Error(Logging.logPattern, "T", "", ex.ToString());
                        res.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return res;
                    }

                    Context context = new Context(ConfigrationManagerBridge.ContextPath);
                    context.Config = new Config(ConfigrationManagerBridge.XmlSignConfFilePath);
                    context.Document = myXML;

                    XMLSignature signature = new XMLSignature(context, false);
                    string signatureId = "";
                    // Same Id rule as in the timestamp variant: cbc:ID text for Invoice and
                    // ApplicationResponse roots, a new GUID otherwise.
                    if (myXML.DocumentElement.Name == "Invoice" || myXML.DocumentElement.Name == "ApplicationResponse")
                    {
                        signatureId = "Signature_" + myXML.GetElementsByTagName("cbc:ID")[0].InnerText;
                    }
                    else
                    {
                        signatureId = "Signature_" + Guid.NewGuid().ToString();
                    }
                    signature.Id = signatureId;

                    xe.AppendChild(signature.Element);

                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new tr.gov.tubitak.uekae.esya.api.xmlsignature.model.Transform(context, TransformType.ENVELOPED.Url));

                    // The empty-URI reference with the enveloped transform signs the whole
                    // document except the signature element being added.
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;

                    // resolve signCertificateHash item..
                    CertificateSource certificateSource = null;
                    try
                    {
                        certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    if (certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    // resolve certificate..
                    tr.gov.tubitak.uekae.esya.api.asn.x509.ECertificate cert = null;
                    try
                    {
                        cert = certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    if (cert == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }

                    // validasyondan geç..
                    if (validateCertificate(cert))
                    {

                        if (string.IsNullOrEmpty(certificateSource.pin))
                        {
                            res.addError("PIN bilgisi verilmemiş");
                            return res;
                        }

                        IBaseSmartCard result = null;
                        try
                        {
                            result = new P11SmartCard(certificateSource.cardType);
                            result.openSession(certificateSource.slot);
                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            res.addError("İmza cihazına erişilemedi");
                            return res;
                        }

                        try
                        {
                            result.login(certificateSource.pin);
                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            result.closeSession();
                            // Clearing the PIN forces it to be supplied again before the next
                            // signing attempt with this entry.
                            certificateSource.pin = null;
                            res.addError("Verilen PIN ile imzalayıcı oturumu açılamadı");
                            return res;
                        }

                        BaseSigner signer = null;
                        X509Certificate2 cert_ = null;
                        try
                        {
                            // create signer..
                            signer = result.getSigner(cert, certificateSource.algorithm);

                            // The certificate is converted to X509Certificate2 only to get the
                            // public key for the KeyValue entry in KeyInfo.
                            cert_ = cert.asX509Certificate2();

                            signature.addKeyInfo(cert_.PublicKey.Key);
                            signature.addKeyInfo(cert);

                            KeyInfo keyInfo = signature.createOrGetKeyInfo();

                            int size = keyInfo.ElementCount;
                            for (int i = 0; i < size; i++)
                            {
                                KeyInfoElement element = keyInfo.get(i);
                                if (element.GetType().IsAssignableFrom(typeof(X509Data)))
                                {
                                    X509Data x509Data = (X509Data)element;
                                    X509SubjectName x509SubjectName = new X509SubjectName(context, cert.getSubject().stringValue());
                                    x509Data.add(x509SubjectName);
                                    break;
                                }
                            }

                            SignerRole signerRole = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                            signature.QualifyingProperties.SignedSignatureProperties.SignerRole = signerRole;

                            // Signing time is set before sign so it is covered by the signed
                            // properties.
                            signature.QualifyingProperties.SignedSignatureProperties.SigningTime = DateTime.Now;

                        }
                        catch (Exception ex)
                        {
                            Globals.logExceptions(ex);
                            result.logout();
                            result.closeSession();
                            res.addError("Cihazdan imza bilgisi alınamadı");
                            return res;
                        }

                        try
                        {
                            // Sign..
                            signature.sign(signer);
                        }
                        finally
                        {
                            // Logout and close run even if sign throws. The exception then reaches
                            // the outer catch and comes back as an error in the result.
                            result.logout();
                            result.closeSession();
                        }

                        res.returnedValue = myXML;

                        return res;
                    }
                    else
                    {
                        res.addError("Sertifika validasyon testlerinden geçemedi...");
                        return res;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());
                    res.addError("İmzalama sırasında bir hata oluştu: " + ex.Message);
                    return res;
                }
            }
        }


        /// <summary>
        /// Always throws, so any caller of this override gets an exception instead of a result
        /// object.
        /// </summary>
        public override result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            throw new Exception("not implemented");
        }


        /// <summary>
        /// Adds a counter-signature to the first signature of an already signed XML. It returns the
        /// library's document rather than a freshly loaded one.
        /// </summary>
        public override result signSerialXML(byte[] signedXmlAsByteArray, string hashKey)
        {
            lock (locker)
            {
                result res = new result();
                string tempXmlPath = null;
                try
                {
                    // Dosya yazma nedeni: imzalı xml içindeki counterSignature objesinin id bilgisi alınmak isteniyor.
                    // Bu işlem eğer signedXmlAsByteArray ile document nesnesi yapılarak resolve edilseydi problemsiz olacaktı.
                    // Dosya yazılması sonrası process edilmek istenmesi aynı apikey olması nedeniyle doğru xml nesnesini resolve edememekte.
                    // Bu işlem için uzun süre harcanıp sonuca ulaşılamamış ve hızlı çözüm olarak dosyaya yazma yapılmıştır.

                    // write bytes as file..
                    Guid guid = Guid.NewGuid();
                    // The temporary file name is relative, so it is created in the process's
                    // current working directory. The finally block deletes it on every path.
                    tempXmlPath = guid.ToString() + ".xml";
                    File.WriteAllBytes(tempXmlPath, signedXmlAsByteArray);

                    Context context = new Context(ConfigrationManagerBridge.ContextPath);
                    context.Config = new Config(ConfigrationManagerBridge.XmlSignConfFilePath);

                    // Parses the existing signature from the resolved file and creates a
                    // counter-signature on it. Its settings come from a context built from the
                    // same configuration paths as the other signing methods.
                    XMLSignature signature = XMLSignature.parse(Resolver.resolve(tempXmlPath, context), context).createCounterSignature();

                    // seri imzadaki xml basarsız olduğu için transform ekliyoruz şuan son 3 eleman silsek de olur aslında..
                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new tr.gov.tubitak.uekae.esya.api.xmlsignature.model.Transform(context, TransformType.ENVELOPED.Url));
                    // The enveloped transform is attached to the reference the code addresses as
                    // index 1 of the counter-signature's SignedInfo.
                    signature.SignedInfo.getReference(1).setTransforms(transforms);
                    signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;

                    // coutersignature id tanımlamak gerekmekte idi bu yuzden dosyayı tekrar açıp içindeki signature id yi okuyup coutersignature id sine atıyoruz..
                    string signatureId = "";
                    {
                        XmlDocument myXML = new XmlDocument();
                        myXML.LoadBytearray(signedXmlAsByteArray);
                        // The Id is read from the first ds:Signature element's Id attribute. A
                        // signature with Id "Signature_ABC1" produces "Counter_Signature_ABC1". A
                        // document without that element or attribute throws, and the outer catch
                        // reports the error.
                        signatureId = myXML.GetElementsByTagName("ds:Signature")[0].Attributes["Id"].Value;
                    }

                    signature.Id = "Counter_" + signatureId;

                    // resolve signCertificateHash item..
                    CertificateSource certificateSource = null;
                    try
                    {
                        certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    if (certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    // resolve certificate..
                    tr.gov.tubitak.uekae.esya.api.asn.x509.ECertificate cert = null;
                    try
                    {
                        cert = certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    if (cert == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    // Unlike the other signing methods, this one returns early on failed
                    // validation before any KeyInfo or device work.
                    if (!validateCertificate(cert))
                    {
                        res.addError("Sertifika validasyon testlerinden geçemedi...");
                        return res;
                    }

                    // KeyInfo first gets the certificate and the subject name added to its first
                    // X509Data. The public key value is added further down, through KeyInfo.add.
                    signature.addKeyInfo(cert);
                    KeyInfo keyInfo = signature.createOrGetKeyInfo();
                    int size = keyInfo.ElementCount;
                    for (int i = 0; i < size; i++)
                    {
                        KeyInfoElement element = keyInfo.get(i);
                        if (element.GetType().IsAssignableFrom(typeof(X509Data)))
                        {
                            X509Data x509data = (X509Data)element;
                            X509SubjectName x509SubjectName = new X509SubjectName(context, cert.getSubject().stringValue());
                            x509data.add(x509SubjectName);
                            break;
                        }
                    }

                    SignerRole signerRole = new SignerRole(context, new ClaimedRole[] { new ClaimedRole(context, "Tedarikçi") });
                    signature.QualifyingProperties.SignedSignatureProperties.SignerRole = signerRole;

                    signature.KeyInfo.add(new KeyValue(context, cert.asX509Certificate2().PublicKey.Key));
                    signature.QualifyingProperties.SignedSignatureProperties.SigningTime = DateTime.Now;



                    // The session is opened before the PIN check, so the empty-PIN path has to
                    // close it before returning.
                    IBaseSmartCard result = new P11SmartCard(certificateSource.cardType);

                    result.openSession(certificateSource.slot);
                    if (string.IsNullOrEmpty(certificateSource.pin))
                    {
                        result.closeSession();
                        res.addError("PIN bilgisi verilmemiş");
                        return res;
                    }

                    // A login failure here does not clear the stored PIN; it lands in the outer
                    // catch after the session is closed.
                    try
                    {
                        result.login(certificateSource.pin);
                        // The signer is taken for the entry's certificate and algorithm, right
                        // after a successful login in the same session.
                        BaseSigner signer = result.getSigner(certificateSource.certificate, certificateSource.algorithm);

                        signature.sign(signer);

                        result.logout();
                    }
                    finally
                    {
                        result.closeSession();
                    }
                    // Deleting the file here and again in the finally block is harmless, because
                    // the finally checks File.Exists first.
                    result = null;

                    File.Delete(tempXmlPath);

                    // The result is the document held by the counter-signature, parsed from the
                    // temporary file, so it carries the new counter-signature.
                    res.returnedValue = signature.Document;

                    return res;
                }
                catch (Exception ex)
                {
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());
                    res.addError("Seri imzalama sırasında bir hata oluştu: " + ex.Message);
                    return res;
                }
                finally
                {
                    // Runs on success, on early returns and on exceptions, so the temporary XML
                    // file does not outlive the call.
                    if (tempXmlPath != null && File.Exists(tempXmlPath))
                        File.Delete(tempXmlPath);
                }
            }
        }


        /// <summary>
        /// Sets the resource type used in refresh error messages and starts with an empty
        /// dictionary. Signing methods find no entries until refreshSignCertificates has run.
        /// </summary>
        public HMSmartCardManager()
        {
            ResourceType = ESignResourceType.SmartCard;
            signCertificateHash = new Dictionary<string, CertificateSource>();
        }

        /// <summary>
        /// Its message is taken from the application's CouldNotDetectSmartCard error string.
        /// </summary>
        public class CouldNoteDetectSmartCardException : Exception
        {
            public CouldNoteDetectSmartCardException() : base(AppStrings.ErrorStrings.CouldNotDetectSmartCard) { }
        }
    }
}
