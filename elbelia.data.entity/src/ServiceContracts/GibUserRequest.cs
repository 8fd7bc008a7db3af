/*
 * Request contract that looks up one GibUser by its string GibIdentifier.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibUserRequest : BaseRequest
    {
        [DataMember]
        public string GibIdentifier { get; set; }
    }
}
