/*
 * Response contract that answers a company update call with one DataOperation value.
 */
using System.Runtime.Serialization;
using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
