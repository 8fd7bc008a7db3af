/*
 * One country row for lists: name, code and an active flag.
 */
namespace elbelia.data.entity.Company
{
    public class CountryListEntity : BaseEntity
    {
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public bool IsActive { get; set; }
    }
}
