/*
 * Response contract that returns a page of CityListEntity rows plus TotalCityListCount, a count
 * held apart from the list's own length.
 */
using System.Runtime.Serialization;

using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CityListResponse : BaseResponse
    {
        [DataMember]
        public List<CityListEntity> CityList { get; set; }
        [DataMember]
        public int TotalCityListCount { get; set; }
    }
}
