/*
 * One county row that also carries its city's name and code, so a list row needs no separate city
 * lookup.
 */
namespace elbelia.data.entity.Company
{
    public class CountyListEntity : BaseEntity
    {
        public string CountyName { get; set; }
        public string CountyCode { get; set; }
        public string CityName { get; set; }
        public string CityCode { get; set; }
        public bool IsActive { get; set; }
    }
}
