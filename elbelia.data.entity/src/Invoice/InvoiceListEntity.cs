/*
 * Flattens an invoice and its related rows into one record for lists. Each coded value keeps a
 * numeric id beside its display text, and each envelope group repeats the same shape of id, UUID,
 * two nullable dates and status. The remaining members carry the invoice's error, its negative
 * answer reason, the user's answer and per-row flags.
 */
using System;

namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// Flat list row for an invoice: its parties, amount and status, and the four envelopes (the
    /// invoice envelope, the answer envelope and a system envelope for each) with their statuses.
    /// </summary>
    public class InvoiceListEntity : BaseEntity
    {
        public string InvoiceID { get; set; }
        public string InvoiceUUID { get; set; }
        public int DirectionId { get; set; }
        public string Direction { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyTaxNumber { get; set; }
        public string CompanyAlias { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string SupplierTaxNumber { get; set; }
        public string SupplierAlias { get; set; }
        /// <summary>
        /// A double amount, so totals built from rows can carry binary rounding.
        /// </summary>
        public double InvoiceAmount { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// InvoiceDate and CreationDate are both non-nullable, holding DateTime.MinValue when
        /// unset.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public DateTime CreationDate { get; set; }
        public int InvoiceStatusId { get; set; }
        public string InvoiceStatus { get; set; }
        public string ErpReference { get; set; }
        public string DespatchReference { get; set; }
        public DateTime? DespatchDate { get; set; }
        public int InvoiceScenarioId { get; set; }
        public string InvoiceScenario { get; set; }
        public int GIBInvoiceTypeId { get; set; }
        public string GIBInvoiceType { get; set; }
        public string AccountingReference { get; set; }
        public string LastErrorMessage { get; set; }
        public string NegativeResponseReason { get; set; }
        /// <summary>
        /// Processed is an int, not a bool, so it is not limited to two values.
        /// </summary>
        public int Processed { get; set; }
        public int WorkflowStatusId { get; set; }
        public string WorkflowStatus { get; set; }
        /// <summary>
        /// Envelope ids are non-nullable ints, so a row lacking an envelope still carries a number,
        /// 0 when unset, while the dates next to it may be null.
        /// </summary>
        public int EnvelopeId { get; set; }
        public string EnvelopeUUID { get; set; }
        public DateTime? EnvelopeDate { get; set; }
        public DateTime? EnvelopeInsertDate { get; set; }
        public int EnvelopeStatusId { get; set; }
        public string EnvelopeStatus { get; set; }
        public int SystemEnvelopeId { get; set; }
        public string SystemEnvelopeUUID { get; set; }
        /// <summary>
        /// This date is named SystemEnvelopeEnvelopeDate, unlike EnvelopeDate and RespEnvelopeDate;
        /// code that maps by name has to use it as written.
        /// </summary>
        public DateTime? SystemEnvelopeEnvelopeDate { get; set; }
        public DateTime? SystemEnvelopeInsertDate { get; set; }
        public int SystemEnvelopeStatusId { get; set; }
        public string SystemEnvelopeStatus { get; set; }
        public int RespEnvelopeId { get; set; }
        public string RespEnvelopeUUID { get; set; }
        public DateTime? RespEnvelopeDate { get; set; }
        public DateTime? RespEnvelopeInsertDate { get; set; }
        public int RespEnvelopeStatusId { get; set; }
        public string RespEnvelopeStatus { get; set; }
        public int SystemRespEnvelopeId { get; set; }
        public string SystemRespEnvelopeUUID { get; set; }
        public DateTime? SystemRespEnvelopeDate { get; set; }
        public DateTime? SystemRespEnvelopeInsertDate { get; set; }
        public int SystemRespEnvelopeStatusId { get; set; }
        public string SystemRespEnvelopeStatus { get; set; }
        /// <summary>
        /// Read and Mark are plain flags, false unless set.
        /// </summary>
        public bool Read { get; set; }
        public bool Mark { get; set; }
        public bool IsActive { get; set; }
        public bool IsArchive { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// The answer id and date are nullable, so an unanswered invoice can leave them empty.
        /// </summary>
        public int? UserResponseId { get; set; }
        public string UserResponse { get; set; }
        public DateTime? UserResponseDate { get; set; }
        public string UserResponseUser { get; set; }
        /// <summary>
        /// IsArchive and IsEArchiveInvoice are separate flags and can be set independently.
        /// </summary>
        public bool IsEArchiveInvoice { get; set; }
    }
}
