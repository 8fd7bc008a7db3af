/*
 * Response contract that returns a page of GibUserAliasFullListEntity rows together with
 * TotalGibUserAliasFullListCount, a total carried apart from the page length.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibUserAliasFullListResponse : BaseResponse
    {
        [DataMember]
        public List<GibUserAliasFullListEntity> GibUserAliasFullList { get; set; }
        [DataMember]
        public int TotalGibUserAliasFullListCount { get; set; }
    }
}
