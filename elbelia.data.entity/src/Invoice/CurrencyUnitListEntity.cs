namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// List row for a currency code.
    /// </summary>
    public class CurrencyUnitListEntity : BaseEntity
    {
        public string CurrencyUnitCode { get; set; }
        public string CurrencyUnitDesc { get; set; }
        public bool IsActive { get; set; }
    }
}
