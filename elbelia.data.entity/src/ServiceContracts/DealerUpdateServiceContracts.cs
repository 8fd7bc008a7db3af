/*
 * Dealer write contracts built as four request and response pairs. Update and add requests carry a
 * whole DealerEntity, while delete and undelete requests carry only the dealer id. Every response
 * reports its outcome through a DataOperation value from the shared enums, on top of the common
 * response header.
 */
using elbelia.common.Enums;
using elbelia.data.entity.Sales;

using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DealerUpdateRequest : BaseRequest
    {
        [DataMember]
        public DealerEntity DealerEntity { get; set; }

    }

    [DataContract]
    public class DealerUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    [DataContract]
    public class DealerAddRequest : BaseRequest
    {
        [DataMember]
        public DealerEntity DealerEntity { get; set; }

    }

    [DataContract]
    public class DealerAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Only the id travels here, so the service has to find the stored dealer itself.
    /// </summary>
    [DataContract]
    public class DealerDeleteRequest : BaseRequest
    {
        [DataMember]
        public int DealerId { get; set; }

    }

    [DataContract]
    public class DealerDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

    /// <summary>
    /// Undelete mirrors delete and likewise takes nothing beyond the dealer id.
    /// </summary>
    [DataContract]
    public class DealerUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int DealerId { get; set; }
    }

    [DataContract]
    public class DealerUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }

    }

}
