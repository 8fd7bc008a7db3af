/*
 * Request contract that selects the company to delete by its integer CompanyId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyDeleteRequest : BaseRequest
    {
        [DataMember]
        public int CompanyId { get; set; }
    }
}
