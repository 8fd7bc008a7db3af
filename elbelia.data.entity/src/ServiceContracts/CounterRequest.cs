/*
 * Request contract that asks for a counter keyed by a string TaxNumber.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CounterRequest : BaseRequest
    {
        [DataMember]
        public string TaxNumber { get; set; }
    }
}
