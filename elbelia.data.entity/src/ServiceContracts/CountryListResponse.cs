/*
 * Response contract that returns a page of CountryListEntity rows plus TotalCountryListCount, a
 * total carried apart from the list length.
 */
using System.Runtime.Serialization;

using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CountryListResponse : BaseResponse
    {
        [DataMember]
        public List<CountryListEntity> CountryList { get; set; }
        [DataMember]
        public int TotalCountryListCount { get; set; }
    }
}
