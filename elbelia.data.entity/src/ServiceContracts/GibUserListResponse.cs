/*
 * Response contract that returns a page of GibUserListEntity rows plus TotalGibUserListCount,
 * which is set apart from the page length.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibUserListResponse : BaseResponse
    {
        [DataMember]
        public List<GibUserListEntity> GibUserList { get; set; }
        [DataMember]
        public int TotalGibUserListCount { get; set; }
    }
}
