/*
 * Response contract that returns one CompanyEntity in its Company property, next to the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyResponse : BaseResponse
    {
        [DataMember]
        public CompanyEntity Company { get; set; }
    }
}
