/*
 * Single distributor lookup: the request carries a distributor id and the response returns the
 * full DistributorEntity.
 */
using elbelia.data.entity.Sales;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DistributorRequest : BaseRequest
    {
        [DataMember]
        public int DistributorId { get; set; }
    }

    [DataContract]
    public class DistributorResponse : BaseResponse
    {
        [DataMember]
        public DistributorEntity Distributor { get; set; }

    }

}
