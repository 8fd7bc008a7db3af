namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// List row for a unit of measure code.
    /// </summary>
    public class MeasureUnitListEntity : BaseEntity
    {
        public string MeasureUnitCode { get; set; }
        public string MeasureUnitDesc { get; set; }
        public bool IsActive { get; set; }
    }
}
