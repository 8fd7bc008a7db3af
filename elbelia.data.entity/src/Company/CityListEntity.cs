/*
 * One city row for lists: name, code and an active flag.
 */
namespace elbelia.data.entity.Company
{
	public class CityListEntity : BaseEntity
	{
		public string CityName { get; set; }
		public string CityCode { get; set; }
		public bool IsActive { get; set; }
	}
}
