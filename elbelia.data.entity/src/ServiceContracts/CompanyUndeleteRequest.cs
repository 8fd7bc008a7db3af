/*
 * Request contract that selects the company to undelete by its integer CompanyId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int CompanyId { get; set; }
    }
}
