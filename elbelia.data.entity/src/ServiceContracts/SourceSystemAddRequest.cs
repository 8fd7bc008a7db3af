/*
 * Request contract that carries one SourceSystemEntity to add, with the inherited BaseRequest
 * members alongside it.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemAddRequest : BaseRequest
    {
        [DataMember]
        public SourceSystemEntity SourceSystemEntity { get; set; }
    }
}
