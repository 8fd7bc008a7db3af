/*
 * Request contract for one customer, carrying an integer CompanyId and a string TaxNumber.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CustomerRequest : BaseRequest
    {
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public string TaxNumber { get; set; }
    }
}
