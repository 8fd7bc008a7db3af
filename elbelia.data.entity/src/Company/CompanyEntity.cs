/*
 * Holds one company as the data layer passes it: identity, tax, registration and address fields,
 * stylesheet and signing settings, then three parallel groups for the GIB account, the archive and
 * the e-archive. Each group has a status id beside its description, the process and cancel XML as
 * bytes, the dates of those steps and the last error.
 */
using System;

namespace elbelia.data.entity.Company
{
    /// <summary>
    /// Full company record: identity and address, GIB account type, aliases and status, the signed
    /// account request XML, and the same status group for the archive and e-archive accounts.
    /// </summary>
    public class CompanyEntity : BaseEntity
    {
        /// <summary>
        /// The description of the GIBAccountType value, read back with FromEnumDescription.
        /// </summary>
        public string GIBAcccountType { get; set; }
        public string CompanyName { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNumber { get; set; }
        public bool IsElectronic { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable dates here and below may be null, so read them with a null check.
        /// </summary>
        public DateTime? InvoiceSendingSchedule { get; set; }
        public string KEPAddress { get; set; }
        public string CityCode { get; set; }
        public string City { get; set; }
        public string CountyCode { get; set; }
        public string County { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }
        public string MersisNumber { get; set; }
        public string TsicilNumber { get; set; }
        public string IsletmerMerkeziNumber { get; set; }
        public DateTime? GIBRegistrationDate { get; set; }
        public int ESignatureTypeId { get; set; }
        /// <summary>
        /// The two stylesheets travel as raw bytes; no text encoding is applied in this class.
        /// </summary>
        public byte[] CompanyXslt { get; set; }
        public byte[] CompanyEArchiveXslt { get; set; }
        public string DefaultCertificate { get; set; }
        public string DefaultPin { get; set; }

        /// <summary>
        /// Each status keeps a numeric id next to its text, so a change to one needs the matching
        /// change to the other.
        /// </summary>
        public int GIBStatusId { get; set; }
        public string GIBStatusDesc { get; set; }
        public string GIBSenderAlias { get; set; }
        public string GIBReceiverAlias { get; set; }
        public DateTime? GIBAccountProcessDate { get; set; }
        public DateTime? GIBAccountCancelDate { get; set; }
        public DateTime? GIBSenderAliasDate { get; set; }
        public DateTime? GIBReceiverAliasDate { get; set; }
        public string LastErrorMessage { get; set; }
        public byte[] XmlProcessAccount { get; set; }
        public byte[] XmlCancelAccount { get; set; }

        /// <summary>
        /// The archive group repeats the GIB group's shape without the aliases and the dates of
        /// alias changes.
        /// </summary>
        public int ArchiveStatusId { get; set; }
        public string ArchiveStatusDesc { get; set; }
        public byte[] ArchiveXmlProcessAccount { get; set; }
        public byte[] ArchiveXmlCancelAccount { get; set; }
        public DateTime? ArchiveProcessDate { get; set; }
        public DateTime? ArchiveCancelDate { get; set; }
        public string ArchiveLastErrorMessage { get; set; }

        /// <summary>
        /// The e-archive group has the same members as the archive group.
        /// </summary>
        public int EArchiveStatusId { get; set; }
        public string EArchiveStatusDesc { get; set; }
        public byte[] EArchiveXmlProcessAccount { get; set; }
        public byte[] EArchiveXmlCancelAccount { get; set; }
        public DateTime? EArchiveProcessDate { get; set; }
        public DateTime? EArchiveCancelDate { get; set; }
        public string EArchiveLastErrorMessage { get; set; }

        public string LastUpdatingUser { get; set; }
        /// <summary>
        /// Not nullable, so an entity that never had it set holds DateTime.MinValue.
        /// </summary>
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
