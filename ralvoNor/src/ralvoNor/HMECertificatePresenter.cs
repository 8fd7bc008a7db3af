/*
 * Gathers certificates from several resource managers and sends each later operation to the
 * manager that supplied a given certificate. addNewCertificateResourceManager makes each new
 * manager refresh and list its certificates. It appends them to a shared list and maps each
 * certificate's hash key to that manager. The signing, PIN and lookup methods then find the
 * manager by that key, so managers must be added before any of them is called.
 * cleanupCertificateResourceManager empties both collections, after which resource types can be
 * added again.
 */
using minoDor;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using elbelia.common;
using ralvoNor.utils;
using static kamusmSign.Configurations;

namespace ralvoNor
{
    public class HMECertificatePresenter
    {
        static Logger logger = NLog.LogManager.GetCurrentClassLogger();
        protected List<HMECertificateInfo> certificateInfoList;
        /// <summary>
        /// Maps a certificate hash key to the manager that listed it, and the first manager to
        /// report a key keeps it.
        /// </summary>
        protected Dictionary<string, HMECertificateResourceManager> certsAndManagers;

        /// <summary>
        /// Returns the live list, not a copy, so changes made by the caller alter the presenter's
        /// state.
        /// </summary>
        public List<HMECertificateInfo> CertiticateInfos
        {
            get { return certificateInfoList; }

        }

        public result addNewCertificateResourceManager(HMECertificateResourceManager rsManager)
        {
            result ret = new result();
            // A resource type counts as added only if one of its certificates is in the map, so a
            // manager that listed none can be added again. A repeated type returns a fresh result
            // without refreshing anything.
            foreach (var item in certsAndManagers)
            {
                if (item.Value.ResourceType == rsManager.ResourceType)
                    return ret;
            }

            ret = rsManager.refreshSignCertificates();
            if (!ret.success)
                return ret;
            ret = rsManager.getSignCertificateCapsuleList();
            if (!ret.success)
                return ret;

            // returnedValue must be a List<HMECertificateInfo>, or the cast throws.
            List<HMECertificateInfo> certsFromCurrentResource = ((List<HMECertificateInfo>)(ret.returnedValue));

            // Every listed certificate goes into the list, even when its key is already mapped
            // below. The list can therefore hold entries that the map sends to an earlier manager.
            certificateInfoList.AddRange(certsFromCurrentResource);
            foreach (var item in certsFromCurrentResource)
            {
                if (!certsAndManagers.ContainsKey(item.HashStructreKeyValue))
                {
                     certsAndManagers.Add(item.HashStructreKeyValue,rsManager);
                }
            }
            return ret;
        }
        public result cleanupCertificateResourceManager()
        {
            result ret = new result();
            certificateInfoList.Clear();            
            certsAndManagers.Clear();
            return ret;
        }
        public List<HMECertificateInfo> presentCertificates()
        {
            return certificateInfoList;
        }

        public HMECertificatePresenter(Configuration config=null)
        {        
            ConfigrationManagerBridge.checkConfigurations(config);


            this.certificateInfoList = new List<HMECertificateInfo>();
            certsAndManagers = new Dictionary<string, HMECertificateResourceManager>();
        }
        public result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp)
        {            
            // An unknown hashKey throws KeyNotFoundException here and in the other keyed methods
            // below, and IsCertificateExist can check a key first.
            return this.certsAndManagers[hashKey].signXmlWithTimestamp(xmlAsByteArray, hashKey, path, out timestamp);
        }
        public result signXmlSerial(byte[] xmlAsByteArray, string hashKey)
        {            
            return this.certsAndManagers[hashKey].signSerialXML(xmlAsByteArray, hashKey);
        }
        public result signXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            logger.Info(Logging.logPattern, "T", "", "speedysignXML using hash:" + hashKey + ", path:" + path);

            return this.certsAndManagers[hashKey].signXML(xmlAsByteArray, hashKey, path);
        }
        public result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            logger.Info(Logging.logPattern, "T", "", "speedysignXML using hash:" + hashKey + ", path:" + path);
            var rm = this.certsAndManagers[hashKey].ResourceType;
            
            return this.certsAndManagers[hashKey].signXML(xmlAsByteArray, hashKey, path);
        }
        public result verifySignedXML(byte[] xmlAsByteArray)
        {
            // The first registered key is used, so any registered manager can do the verification.
            // If no certificate is registered, ElementAt throws.
            string hashForStatusOperation = this.certsAndManagers.Keys.ElementAt(0);
            return this.certsAndManagers[hashForStatusOperation].verifySignedXML(xmlAsByteArray);
        }
        public bool havePinInfo(string hashKey)
        {
            return this.certsAndManagers[hashKey].havePinInfo(hashKey);
        }
        public void setPinInfo(string hashKey, string pinInfo)
        {
            this.certsAndManagers[hashKey].setPinInfo(hashKey, pinInfo);             
        }
        public void clearPinInfo(string hashKey)
        {
            this.certsAndManagers[hashKey].clearPinInfo(hashKey);
        }
        public string getSignCertSerial(string hashKey)
        {
            return this.certsAndManagers[hashKey].getSignCertSerial(hashKey);
        }
        public string getCertOwnerVknTcknInfo(string hashKey)
        {
            return this.certsAndManagers[hashKey].getCertOwnerVknTcknInfo(hashKey);
        }        
        public bool IsCertificateExist(string hashKey)
        {
            return this.certsAndManagers.ContainsKey(hashKey);
        }
    }
}
