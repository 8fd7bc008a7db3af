/*
 * Response contract that returns a page of SourceSystemListEntity rows plus
 * TotalSourceSystemListCount, a total carried apart from the page length.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemListResponse : BaseResponse
    {
        [DataMember]
        public List<SourceSystemListEntity> SourceSystemList { get; set; }
        [DataMember]
        public int TotalSourceSystemListCount { get; set; }
    }
}
