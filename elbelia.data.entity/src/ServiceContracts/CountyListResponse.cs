/*
 * Response contract that returns a page of CountyListEntity rows plus TotalCountyListCount, which
 * is kept separate from the page length.
 */
using System.Runtime.Serialization;

using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CountyListResponse : BaseResponse
    {
        [DataMember]
        public List<CountyListEntity> CountyList { get; set; }
        [DataMember]
        public int TotalCountyListCount { get; set; }
    }
}
