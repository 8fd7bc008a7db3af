namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// Invoice counts and totals of one company for one year.
    /// </summary>
    public class InvoiceYearlySummaryListEntity : BaseEntity
    {
        public int CompanyId { get; set; }
        public string GIBInvoiceType { get; set; }
        public int InvoiceCount { get; set; }
        public double InvoiceAmount { get; set; }
    }
}
