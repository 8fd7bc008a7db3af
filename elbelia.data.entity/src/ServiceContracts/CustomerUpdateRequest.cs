/*
 * Request contract that carries the whole CustomerEntity to update, without a separate identifier
 * field.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CustomerUpdateRequest : BaseRequest
    {
        [DataMember]
        public CustomerEntity CustomerEntity { get; set; }
    }
}
