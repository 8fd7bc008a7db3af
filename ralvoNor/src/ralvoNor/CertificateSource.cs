/*
 * Wraps one signing certificate with its origin (resource type, card type, smart card handle and
 * slot) and its PIN, and derives display and identity strings from them. The owner name, owner id
 * and certificate number are read from the certificate and are null when no certificate is set.
 * The token serial is read from the card and is an empty string when there is no card. Id joins
 * all of these into one formatted string and hashes it with Security.sha256.
 */
using elbelia.common;
using minoDor;
using static kamusmSign.Configurations;
using NLog;
using System.Text;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.common.util;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;

namespace ralvoNor
{
    public class CertificateSource
    {
        public elbelia.common.Enums.ESignResourceType eSignResourceType { get; set; }
        public CardType cardType { get; set; }
        public SmartCard smartCard { get; set; }
        public long slot { get; set; }
        public ECertificate certificate { get; set; }
        public string pin { get; set; }
        public string algorithm
        {
            get
            {
                // The same constant is returned whatever the certificate's key type is.
                return Algorithms.SIGNATURE_RSA_SHA256;
            }
        }
        public string TokenSerialNo { get {
                if (smartCard != null)
                {
                    // The card is queried on every read, so each Id computation also calls the
                    // card for this slot.
                    byte[] sn = smartCard.getTokenSerialNo(this.slot);
                    return ASCIIEncoding.ASCII.GetString(sn);
                }
                return "";
            } }
        public string CertificateOwnerName
        {
            get
            {
                if (certificate != null)
                {
                    return certificate.
                            getSubject().
                            getCommonNameAttribute();
                }
                return null;
            }
        }
        public string CertificateOwnerId
        {
            get
            {
                if (certificate != null)
                {
                    return certificate.
                            getSubject().
                            getSerialNumberAttribute(); ;
                }
                return null;
            }
        }
        public string CertificateNumber
        {
            get
            {
                if (certificate != null)
                {
                    return certificate.
                        getSerialNumber().ToString();
                }
                return null;
            }
        }
        public string Id
        {
            get
            {
                // The arguments are placed out of order, so the text is type#tokenSerial$ownerId -
                // ownerName (certNumber). string.Format renders null values as empty, so a source
                // without a certificate still yields a string to hash.
                string hashVal =Security.sha256( string.Format("{0}#{1}${3} - {4} ({2})",
                    eSignResourceType.ToString(),
                    TokenSerialNo,
                    CertificateNumber, 
                    CertificateOwnerId, CertificateOwnerName            
                    ));

                return hashVal;
            }
        }
    }
}
