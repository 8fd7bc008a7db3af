namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// One returned line of an invoice return.
    /// </summary>
    public class InvoiceReturnDetailEntity : BaseEntity
    {
        public int ItemIndex { get; set; }
        public string ItemReturnReason { get; set; }
        public double ItemAmount { get; set; }
        public double ItemQuantity { get; set; }
    }
}
