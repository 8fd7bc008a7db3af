namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// Invoice counts and totals of one company for one month.
    /// </summary>
    public class InvoiceMonthlySummaryListEntity : BaseEntity
    {
        public int CompanyId { get; set; }
        public int YearMonth { get; set; }
        public int DirectionId { get; set; }
        public string Direction { get; set; }
        public int InvoiceCount { get; set; }
        public double InvoiceAmount { get; set; }
    }
}
