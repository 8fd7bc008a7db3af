/*
 * Response contract that returns a page of GibAliasListEntity rows plus TotalGibAliasListCount,
 * which is held apart from the page length.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibAliasListResponse : BaseResponse
    {
        [DataMember]
        public List<GibAliasListEntity> GibAliasList { get; set; }
        [DataMember]
        public int TotalGibAliasListCount { get; set; }
    }
}
