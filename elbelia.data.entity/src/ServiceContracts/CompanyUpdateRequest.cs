/*
 * Request contract that carries the whole CompanyEntity to update; no separate identifier travels
 * with it.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyUpdateRequest : BaseRequest
    {
        [DataMember]
        public CompanyEntity CompanyEntity { get; set; }
    }
}
