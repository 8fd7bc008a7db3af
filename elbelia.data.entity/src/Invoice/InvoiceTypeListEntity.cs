namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// List row for an invoice type.
    /// </summary>
    public class InvoiceTypeListEntity : BaseEntity
    {
        public string InvoiceType { get; set; }
    }
}
