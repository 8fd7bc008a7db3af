using elbelia.common;
using elbelia.common.Enums;
using minoDor;
using ralvoNor.utils;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.Xml;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;

namespace ralvoNor
{
    /// <summary>
    /// A source of signing certificates (PFX files, smart cards). signCertificateHash maps each
    /// certificate's hash key to where it came from; the presenter routes every hash-key call to
    /// the manager that listed that key.
    /// </summary>
    public abstract class HMECertificateResourceManager
    {
        protected Dictionary<string, CertificateSource> signCertificateHash;

        public ESignResourceType ResourceType { get; set; }

        public abstract result refreshSignCertificates();
        public abstract result signXML(byte[] xmlAsByteArray, string hashKey, string path);
        public abstract result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path);
        public abstract result signSerialXML(byte[] signedXmlAsByteArray, string hashKey);
        public abstract result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp);

        /// <summary>
        /// returnedValue is a List&lt;HMECertificateInfo&gt;, one per certificate found by the last
        /// refresh.
        /// </summary>
        public result getSignCertificateCapsuleList()
        {
            result ret = new result();
            try
            {
                List<HMECertificateInfo> infos = new List<HMECertificateInfo>();
                foreach (KeyValuePair<string, CertificateSource> item in signCertificateHash)
                {
                    CertificateSource source = item.Value;
                    infos.Add(new HMECertificateInfo(source.CertificateNumber, source.CertificateOwnerId, source.CertificateOwnerName,
                        source.eSignResourceType, "", source.certificate.getNotBefore(), source.certificate.getNotAfter(), item.Key,
                        source.cardType == null ? null : source.cardType.getName(), source.slot));
                }
                ret.returnedValue = infos;
            }
            catch (Exception ex)
            {
                Globals.logExceptions(ex);
                ret.addError(AppStrings.ErrorStrings.CertificateInfoCreationFailed + ": " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Checks every ds:Signature in the document, counter-signatures included, against the key
        /// in its own KeyInfo; one that fails puts an error in the result.
        /// </summary>
        public result verifySignedXML(byte[] xmlAsByteArray)
        {
            result ret = new result();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.LoadBytearray(xmlAsByteArray);
                foreach (XmlElement signature in doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl))
                {
                    SignedXml signedXml = new SignedXml(doc);
                    signedXml.LoadXml(signature);
                    if (!signedXml.CheckSignature())
                        ret.addError(AppStrings.ErrorStrings.ValidationErrorSignedXmlData + ": " + signature.GetAttribute("Id"));
                }
            }
            catch (Exception ex)
            {
                Globals.logExceptions(ex);
                ret.addError(AppStrings.ErrorStrings.CouldNotVerifySignedXmlData + ": " + ex.Message);
            }
            return ret;
        }

        public bool havePinInfo(string hashKey)
        {
            return !string.IsNullOrEmpty(signCertificateHash[hashKey].pin);
        }

        public void setPinInfo(string hashKey, string pinInfo)
        {
            signCertificateHash[hashKey].pin = pinInfo;
        }

        public void clearPinInfo(string hashKey)
        {
            signCertificateHash[hashKey].pin = null;
        }

        public string getSignCertSerial(string hashKey)
        {
            return signCertificateHash[hashKey].CertificateNumber;
        }

        public string getCertOwnerVknTcknInfo(string hashKey)
        {
            return signCertificateHash[hashKey].CertificateOwnerId;
        }

        /// <summary>
        /// True while the certificate is within its validity dates.
        /// </summary>
        protected bool validateCertificate(ECertificate certificate)
        {
            DateTime now = DateTime.UtcNow;
            return certificate.getNotBefore() <= now && now <= certificate.getNotAfter();
        }
    }
}
