/*
 * List row for source systems, without the audit fields of SourceSystemEntity.
 */
namespace elbelia.data.entity.Company
{
    public class SourceSystemListEntity : BaseEntity
    {
        public string SourceSystemName { get; set; }
        public string SourceSystemCode { get; set; }
        public bool IsActive { get; set; }
    }
}
