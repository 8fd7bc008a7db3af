namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// List row for an invoice scenario (profile).
    /// </summary>
    public class InvoiceScenarioListEntity : BaseEntity
    {
        public string InvoiceScenario { get; set; }
    }
}
