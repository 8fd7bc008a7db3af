/*
 * Carries one invoice between the data layer and its callers: ids, direction, company and supplier
 * with tax numbers and aliases, amount and currency, and then status, scenario, type, envelope
 * status and workflow status, each as a numeric id beside its text. It also holds the raw XML, the
 * user's answer, and the active and archive flags.
 */
using System;

namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// One invoice with its parties, amounts, the UBL XML and the envelope that carried it. Address
    /// is the customer party's postal address read from the XML.
    /// </summary>
    public class InvoiceEntity : BaseEntity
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
        public string Address { get; set; }
        /// <summary>
        /// A double holds amounts in binary floating point, so a value such as 0.1 is stored
        /// approximately and sums can show small rounding.
        /// </summary>
        public double InvoiceAmount { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// May be null, unlike the amount.
        /// </summary>
        public double? ExchangeRate { get; set; }
        public DateTime InvoiceDate { get; set; }
        public int InvoiceStatusId { get; set; }
        public string InvoiceStatus { get; set; }
        public string ErpReference { get; set; }
        public string DespatchReference { get; set; }
        public DateTime? DespatchDate { get; set; }
        public int InvoiceScenarioId { get; set; }
        public string InvoiceScenario { get; set; }
        public string InvoiceSource { get; set; }
        public int GIBInvoiceTypeId { get; set; }
        public string GIBInvoiceType { get; set; }
        public int EnvelopeId { get; set; }
        public string EnvelopeUUID { get; set; }
        public int EnvelopeStatusId { get; set; }
        public string EnvelopeStatus { get; set; }
        /// <summary>
        /// Raw bytes; InvoiceType.Deserialize takes a string, so the bytes must be decoded before
        /// reading them.
        /// </summary>
        public byte[] InvoiceXml { get; set; }
        public string AccountingReference { get; set; }
        public string Notes { get; set; }
        public int WorkflowStatusId { get; set; }
        public string WorkflowStatus { get; set; }
        public bool IsActive { get; set; }
        public bool IsArchive { get; set; }
        public bool IsEArchiveInvoice { get; set; }
        public string LastUpdatingUser { get; set; }
        /// <summary>
        /// Not nullable: DateTime.MinValue until set.
        /// </summary>
        public DateTime LastUpdatingDatetime { get; set; }
        /// <summary>
        /// The answer fields are nullable, so an invoice can carry no answer, no answer date and no
        /// answering user.
        /// </summary>
        public int? UserResponseId { get; set; }
        public string UserResponse { get; set; }
        public DateTime? UserResponseDate { get; set; }
        public string UserResponseUser { get; set; }
    }
}
