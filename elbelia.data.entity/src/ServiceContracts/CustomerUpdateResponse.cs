/*
 * Response contract that answers a customer update call with one DataOperation value.
 */
using System.Runtime.Serialization;
using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CustomerUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
