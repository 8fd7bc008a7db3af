/*
 * Single dealer lookup: the request names a dealer by id, and the response returns the full
 * DealerEntity.
 */
using elbelia.data.entity.Sales;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DealerRequest : BaseRequest
    {
        [DataMember]
        public int DealerId { get; set; }
    }

    /// <summary>
    /// Dealer stays null unless the service fills it.
    /// </summary>
    [DataContract]
    public class DealerResponse : BaseResponse
    {
        [DataMember]
        public DealerEntity Dealer { get; set; }

    }

}
