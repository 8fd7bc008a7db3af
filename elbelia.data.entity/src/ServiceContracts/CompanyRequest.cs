/*
 * Request contract for one company, offering both an integer CompanyId and a string TaxNumber as
 * lookup values.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyRequest : BaseRequest
    {
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public string TaxNumber { get; set; }
    }
}
