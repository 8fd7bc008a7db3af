/*
 * Flattens one company and the state of three parallel workflows, GIB, Archive and EArchive, into
 * a single row for list views. Each workflow has a status id and description, process and cancel
 * dates and a last error message. Each also has four envelope groups: process, process-system,
 * cancel and cancel-system. Every envelope group repeats the same four fields: an int id, a UUID
 * string, a nullable int status and a status description.
 */
using System;

namespace elbelia.data.entity.Company
{
	public class CompanyListEntity : BaseEntity
	{
		public string CompanyName { get; set; }
        public string TaxOffice { get; set; }
		public string TaxNumber { get; set; }
		public string City { get; set; }
		public bool IsActive { get; set; }
		/// <summary>
		/// Nullable, so a company with no registration date reads null rather than
		/// DateTime.MinValue.
		/// </summary>
		public DateTime? GIBRegistrationDate { get; set; }
        /// <summary>
        /// Each id and description pair is stored side by side and the class never derives one from
        /// the other, so both have to be filled together.
        /// </summary>
        public int GIBAccountTypeId { get; set; }
        public string GIBAccountTypeDesc { get; set; }
        public string ESignatureTypeDesc { get; set; }
        public int GIBStatusId { get; set; }
        public string GIBStatusDesc { get; set; }
        /// <summary>
        /// Aliases and their dates are separate properties, so a non-null alias with a null date
        /// can be represented.
        /// </summary>
        public string GIBSenderAlias { get; set; }
        public string GIBReceiverAlias { get; set; }
        public DateTime? GIBSenderAliasDate { get; set; }
        public DateTime? GIBReceiverAliasDate { get; set; }
        public DateTime? GIBAccountProcessDate { get; set; }
        public DateTime? GIBAccountCancelDate { get; set; }
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Envelope ids are non-nullable ints while statuses are int?, so a row without an envelope
        /// shows id 0 next to a null status rather than two nulls.
        /// </summary>
        public int ProcessAccountEnvelopeId { get; set; }
        public string ProcessAccountEnvelopeUUID { get; set; }
        public int? ProcessAccountEnvelopeStatus { get; set; }
        public string ProcessAccountEnvelopeStatusDesc { get; set; }

        public int ProcessAccountSystemEnvelopeId { get; set; }
        public string ProcessAccountSystemEnvelopeUUID { get; set; }
        public int? ProcessAccountSystemEnvelopeStatus { get; set; }
        public string ProcessAccountSystemEnvelopeStatusDesc { get; set; }

        /// <summary>
        /// Cancel groups use exactly the same types as the process groups, so only the property
        /// name tells cancel apart from process.
        /// </summary>
        public int CancelAccountEnvelopeId { get; set; }
        public string CancelAccountEnvelopeUUID { get; set; }
        public int? CancelAccountEnvelopeStatus { get; set; }
        public string CancelAccountEnvelopeStatusDesc { get; set; }

        public int CancelAccountSystemEnvelopeId { get; set; }
        public string CancelAccountSystemEnvelopeUUID { get; set; }
        public int? CancelAccountSystemEnvelopeStatus { get; set; }
        public string CancelAccountSystemEnvelopeStatusDesc { get; set; }

        /// <summary>
        /// The Archive block mirrors the GIB status fields from GIBStatusId through
        /// LastErrorMessage, without the alias fields, under Archive-prefixed names.
        /// </summary>
        public int ArchiveStatusId { get; set; }
        public string ArchiveStatusDesc { get; set; }
        public DateTime? ArchiveProcessDate { get; set; }
        public DateTime? ArchiveCancelDate { get; set; }
        public string ArchiveLastErrorMessage { get; set; }

        /// <summary>
        /// The same four-group envelope layout as the GIB block; this shape repeats in all twelve
        /// groups across the three workflows.
        /// </summary>
        public int ArchiveProcessAccountEnvelopeId { get; set; }
        public string ArchiveProcessAccountEnvelopeUUID { get; set; }
        public int? ArchiveProcessAccountEnvelopeStatus { get; set; }
        public string ArchiveProcessAccountEnvelopeStatusDesc { get; set; }

        public int ArchiveProcessAccountSystemEnvelopeId { get; set; }
        public string ArchiveProcessAccountSystemEnvelopeUUID { get; set; }
        public int? ArchiveProcessAccountSystemEnvelopeStatus { get; set; }
        public string ArchiveProcessAccountSystemEnvelopeStatusDesc { get; set; }

        public int ArchiveCancelAccountEnvelopeId { get; set; }
        public string ArchiveCancelAccountEnvelopeUUID { get; set; }
        public int? ArchiveCancelAccountEnvelopeStatus { get; set; }
        public string ArchiveCancelAccountEnvelopeStatusDesc { get; set; }

        public int ArchiveCancelAccountSystemEnvelopeId { get; set; }
        public string ArchiveCancelAccountSystemEnvelopeUUID { get; set; }
        public int? ArchiveCancelAccountSystemEnvelopeStatus { get; set; }
        public string ArchiveCancelAccountSystemEnvelopeStatusDesc { get; set; }


        /// <summary>
        /// EArchive repeats the Archive block field for field, only with the EArchive prefix.
        /// </summary>
        public int EArchiveStatusId { get; set; }
        public string EArchiveStatusDesc { get; set; }
        public DateTime? EArchiveProcessDate { get; set; }
        public DateTime? EArchiveCancelDate { get; set; }
        public string EArchiveLastErrorMessage { get; set; }

        public int EArchiveProcessAccountEnvelopeId { get; set; }
        public string EArchiveProcessAccountEnvelopeUUID { get; set; }
        public int? EArchiveProcessAccountEnvelopeStatus { get; set; }
        public string EArchiveProcessAccountEnvelopeStatusDesc { get; set; }

        public int EArchiveProcessAccountSystemEnvelopeId { get; set; }
        public string EArchiveProcessAccountSystemEnvelopeUUID { get; set; }
        public int? EArchiveProcessAccountSystemEnvelopeStatus { get; set; }
        public string EArchiveProcessAccountSystemEnvelopeStatusDesc { get; set; }

        public int EArchiveCancelAccountEnvelopeId { get; set; }
        public string EArchiveCancelAccountEnvelopeUUID { get; set; }
        public int? EArchiveCancelAccountEnvelopeStatus { get; set; }
        public string EArchiveCancelAccountEnvelopeStatusDesc { get; set; }

        public int EArchiveCancelAccountSystemEnvelopeId { get; set; }
        public string EArchiveCancelAccountSystemEnvelopeUUID { get; set; }
        public int? EArchiveCancelAccountSystemEnvelopeStatus { get; set; }
        public string EArchiveCancelAccountSystemEnvelopeStatusDesc { get; set; }

    }
}
