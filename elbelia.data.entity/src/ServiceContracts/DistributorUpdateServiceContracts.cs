/*
 * Distributor write contracts as four request and response pairs. Update and add send a complete
 * DistributorEntity; delete and undelete send only the distributor id. Each response adds a
 * DataOperation value to the shared response header to report what happened.
 */
using elbelia.common.Enums;
using elbelia.data.entity.Sales;

using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DistributorUpdateRequest : BaseRequest
    {
        [DataMember]
        public DistributorEntity DistributorEntity { get; set; }

    }

    [DataContract]
    public class DistributorUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    [DataContract]
    public class DistributorAddRequest : BaseRequest
    {
        [DataMember]
        public DistributorEntity DistributorEntity { get; set; }

    }

    [DataContract]
    public class DistributorAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Delete needs only the id, and no entity data is sent.
    /// </summary>
    [DataContract]
    public class DistributorDeleteRequest : BaseRequest
    {
        [DataMember]
        public int DistributorId { get; set; }

    }

    [DataContract]
    public class DistributorDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Undelete takes the same single id as delete.
    /// </summary>
    [DataContract]
    public class DistributorUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int DistributorId { get; set; }
    }

    [DataContract]
    public class DistributorUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

}
