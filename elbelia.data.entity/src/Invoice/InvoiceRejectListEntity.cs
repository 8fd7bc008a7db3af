namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// An incoming invoice to be rejected, with the reason.
    /// </summary>
    public class InvoiceRejectListEntity : BaseEntity
    {
        public string RejectReason { get; set; }
    }
}
