/*
 * Response contract that answers a source system delete call with one DataOperation value.
 */
using System.Runtime.Serialization;
using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
