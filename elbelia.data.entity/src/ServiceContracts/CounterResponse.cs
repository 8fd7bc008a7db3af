/*
 * Response contract that returns one CounterEntity in its Counter property, beside the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CounterResponse : BaseResponse
    {
        [DataMember]
        public CounterEntity Counter { get; set; }
    }
}
