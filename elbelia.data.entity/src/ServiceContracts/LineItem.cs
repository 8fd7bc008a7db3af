/*
 * Defines the request and response for listing line items. The request has the usual paging, sort
 * and filter members. The response returns LineItemListEntity rows and a separate total count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class LineItemListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        /// <summary>
        /// This is an int with no default set here, so if it is left out, it deserializes as 0.
        /// </summary>
        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class LineItemListResponse : BaseResponse {
        [DataMember]
        public List<LineItemListEntity> LineItemList { get; set; }

        [DataMember]
        public int TotalLineItemListCount { get; set; } 
    }
}
