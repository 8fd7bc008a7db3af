/*
 * Response contract that returns one CustomerEntity in its Customer property, beside the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CustomerResponse : BaseResponse
    {
        [DataMember]
        public CustomerEntity Customer { get; set; }
    }
}
