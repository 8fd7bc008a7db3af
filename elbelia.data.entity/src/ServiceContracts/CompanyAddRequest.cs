/*
 * Request contract that carries one CompanyEntity to add, with the BaseRequest members inherited
 * alongside it.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyAddRequest : BaseRequest
    {
        [DataMember]
        public CompanyEntity CompanyEntity { get; set; }
    }
}
