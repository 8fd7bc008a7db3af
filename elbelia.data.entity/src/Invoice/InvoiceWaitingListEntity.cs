namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// An incoming invoice still waiting for an answer.
    /// </summary>
    public class InvoiceWaitingListEntity : BaseEntity
    {
        public int CompanyId { get; set; }
        public int DirectionId { get; set; }
        public string Direction { get; set; }
        public int InvoiceStatusId { get; set; }
        public string InvoiceStatus { get; set; }
        public int InvoiceCount { get; set; }
        public double InvoiceAmount { get; set; }
    }
}
