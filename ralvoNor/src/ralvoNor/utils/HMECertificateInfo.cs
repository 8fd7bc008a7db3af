/*
 * Holds the descriptive data for one listed certificate: its serial number, owner, resource type,
 * revocation date, validity window, card name and slot. It also holds the hash key that the
 * presenter uses to send operations back to the certificate's manager. All values are set in the
 * constructor and can be changed later through the properties.
 */
using elbelia.common.Enums;
using System;

namespace ralvoNor.utils
{
    public class HMECertificateInfo
    {
        private string hashStructreKeyValue;
        private string serialNo;
        private string vknTckn;
        private string ownerName;
        private ESignResourceType resourceType;
        private string revocationDate;
        
        
        /// <summary>
        /// uniqueIdentifier is stored as SerialNo and hashKey as HashStructreKeyValue.
        /// </summary>
        public HMECertificateInfo(
            string uniqueIdentifier,
            string vknTckn, string ownerName,
            ESignResourceType resourceType,
            string revocationDate,
            DateTime validFrom,
            DateTime validTo, string hashKey
            ,string cardName
            ,long slot
            )
        {

            serialNo = uniqueIdentifier;
            this.ownerName = ownerName;
            this.resourceType = resourceType;
            this.vknTckn = vknTckn;
            RevocationDate = revocationDate;            
            this.validFrom = validFrom;
            this.validTo = validTo;
            hashStructreKeyValue = hashKey;
            this.cardName = cardName;
            this.slot = slot;
        }

        /// <summary>
        /// Changing this after the certificate has been registered with the presenter does not
        /// update the presenter's map, so lookups still need the original key.
        /// </summary>
        public string HashStructreKeyValue
        {
            get { return hashStructreKeyValue; }
            set { hashStructreKeyValue = value; }
        }
        public string SerialNo
        {
            get { return serialNo; }
            set { serialNo = value; }
        }


        public string VknTckn
        {
            get { return vknTckn; }
            set { vknTckn = value; }
        }
        public string OwnerName
        {
            get { return ownerName; }
            set { ownerName = value; }
        }


        public ESignResourceType ResourceType
        {
            get { return resourceType; }
            set { resourceType = value; }
        }


        public string RevocationDate
        {
            get { return revocationDate; }
            set { revocationDate = value; }
        }
        public DateTime validFrom { get; set; }
        public DateTime validTo { get; set; }
        public long slot { get; set; }
        public string cardName { get; set; }
    }
}
