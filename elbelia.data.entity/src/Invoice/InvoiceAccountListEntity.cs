namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// An incoming invoice to be accepted.
    /// </summary>
    public class InvoiceAccountListEntity : BaseEntity
    {
        public string accountreference { get; set; }
    }
}
