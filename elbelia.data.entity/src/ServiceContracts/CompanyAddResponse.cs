/*
 * Response contract that answers a company add call with one fully qualified DataOperation value.
 */
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyAddResponse : BaseResponse
    {
        [DataMember]
        public elbelia.common.Enums.DataOperation DataOperation { get; set; }
    }
}
