/*
 * Defines the data contracts for measure units: a list call, a lookup of one unit, and add,
 * update, delete and undelete calls. The list and lookup responses return entities, while each of
 * the four change responses returns only a DataOperation value. Add and update send a whole
 * MeasureUnitEntity, while delete and undelete send just the id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common;
using elbelia.data.entity.Invoice;  
using DataOperation = elbelia.common.Enums.DataOperation;
 
 
namespace elbelia.data.entity.ServiceContracts {
     /// <summary>
     /// This request has the same paging, sort and filter members as the other list requests.
     /// </summary>
     [DataContract]
    public class MeasureUnitListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class MeasureUnitListResponse : BaseResponse {
        [DataMember]
        public List<MeasureUnitListEntity> MeasureUnitList { get; set; }

        [DataMember]
        public int TotalMeasureUnitListCount { get; set; } 
    }

    /// <summary>
    /// The lookup carries both an id and a description, and nothing here decides which one a
    /// handler must use.
    /// </summary>
    [DataContract]
    public class MeasureUnitRequest : BaseRequest {
        [DataMember]
        public int MeasureUnitId { get; set; }

        [DataMember]
        public string MeasureUnitDesc { get; set; }
    }

    [DataContract]
    public class MeasureUnitResponse : BaseResponse {
        [DataMember]
        public MeasureUnitEntity MeasureUnit { get; set; }
    }

    /// <summary>
    /// Update and add have the same single member, so only the contract type tells them apart on
    /// the wire.
    /// </summary>
    [DataContract]
    public class MeasureUnitUpdateRequest : BaseRequest {
        [DataMember]
        public MeasureUnitEntity MeasureUnitEntity { get; set; }
    }
     
    [DataContract]
    public class MeasureUnitUpdateResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class MeasureUnitAddRequest : BaseRequest {
        [DataMember]
        public MeasureUnitEntity MeasureUnitEntity { get; set; }
    }
     
    [DataContract]
    public class MeasureUnitAddResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Delete and undelete both take only the id and share the same shape.
    /// </summary>
    [DataContract]
    public class MeasureUnitDeleteRequest : BaseRequest {
        [DataMember]
        public int MeasureUnitId { get; set; }
    }
     
    [DataContract]
    public class MeasureUnitDeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// An id that is left out arrives as 0.
    /// </summary>
    [DataContract]
    public class MeasureUnitUndeleteRequest : BaseRequest {
        [DataMember]
        public int MeasureUnitId { get; set; }
    }
     
    [DataContract]
    public class MeasureUnitUndeleteResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

}
