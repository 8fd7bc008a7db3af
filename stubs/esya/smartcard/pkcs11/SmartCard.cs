// Stand-in for the outside e-signature SDK (not the real SDK): card readers. A card reader is a
// device and the stand-in has none: it lists no card type, and everything else throws.
using System;
using System.Collections.Generic;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;

namespace tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11
{
    public class CardType
    {
        private CardType()
        {
        }

        /// <summary>
        /// No reader is present, so there is no card type.
        /// </summary>
        public static CardType[] getCardTypes()
        {
            return new CardType[0];
        }

        public static void applyCardTypeConfig(object config)
        {
            throw SmartCard.noReader();
        }

        public string getName()
        {
            throw SmartCard.noReader();
        }
    }

    public class SmartCard
    {
        public SmartCard(CardType cardType)
        {
            throw noReader();
        }

        public long[] getSlotList()
        {
            throw noReader();
        }

        public long openSession(long slot)
        {
            throw noReader();
        }

        public void closeSession(long session)
        {
            throw noReader();
        }

        public List<byte[]> getSignatureCertificates(long session)
        {
            throw noReader();
        }

        public CardType getCardType()
        {
            throw noReader();
        }

        public byte[] getTokenSerialNo(long slot)
        {
            throw noReader();
        }

        internal static Exception noReader()
        {
            return new NotSupportedException("The SDK stand-in has no card reader.");
        }
    }

    public interface IBaseSmartCard
    {
        void openSession(long slot);
        void login(string pin);
        void logout();
        void closeSession();
        BaseSigner getSigner(ECertificate certificate, string algorithm);
    }

    public class P11SmartCard : IBaseSmartCard
    {
        public P11SmartCard(CardType cardType)
        {
            throw SmartCard.noReader();
        }

        public void openSession(long slot)
        {
            throw SmartCard.noReader();
        }

        public void login(string pin)
        {
            throw SmartCard.noReader();
        }

        public void logout()
        {
            throw SmartCard.noReader();
        }

        public void closeSession()
        {
            throw SmartCard.noReader();
        }

        public BaseSigner getSigner(ECertificate certificate, string algorithm)
        {
            throw SmartCard.noReader();
        }
    }
}
