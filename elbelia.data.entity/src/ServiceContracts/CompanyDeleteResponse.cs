/*
 * Response contract that answers a company delete call with one DataOperation value.
 */
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyDeleteResponse : BaseResponse
    {
        [DataMember]
        public elbelia.common.Enums.DataOperation DataOperation { get; set; }
    }
}
