/*
 * Request contract that carries one CustomerEntity to add, with the inherited BaseRequest members
 * alongside it.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CustomerAddRequest : BaseRequest
    {
        [DataMember]
        public CustomerEntity CustomerEntity { get; set; }
    }
}
