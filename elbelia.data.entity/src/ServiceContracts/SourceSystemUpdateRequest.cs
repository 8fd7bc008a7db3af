/*
 * Request contract that carries the whole SourceSystemEntity to update, with no separate
 * identifier field.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SourceSystemUpdateRequest : BaseRequest
    {
        [DataMember]
        public SourceSystemEntity SourceSystemEntity { get; set; }
    }
}
