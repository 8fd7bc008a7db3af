/*
 * Response contract that returns one SourceSystemEntity in its SourceSystem property, beside the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemResponse : BaseResponse
    {
        [DataMember]
        public SourceSystemEntity SourceSystem { get; set; }
    }
}
