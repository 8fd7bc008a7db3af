/*
 * Response contract that returns one user in its GibUser property, typed as the list row type
 * GibUserListEntity.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class GibUserResponse : BaseResponse
    {
        [DataMember]
        public GibUserListEntity GibUser { get; set; }
    }
}
