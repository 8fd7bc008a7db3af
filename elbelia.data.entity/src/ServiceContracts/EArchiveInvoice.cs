/*
 * Defines the request and response for listing summary rows. The request carries a start row, a
 * row limit, sort expressions and a filter string. The response returns the rows together with a
 * separate total count. Every property is a DataMember, so each one is serialized, and a member
 * missing on the wire arrives as 0 or null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class EArchiveInvoiceListRequest : BaseRequest {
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
    public class EArchiveInvoiceListResponse : BaseResponse {
        [DataMember]
        public List<EArchiveInvoiceSummaryListEntity> EArchiveInvoiceList { get; set; }

        /// <summary>
        /// The count is kept apart from the list, so it is not tied to EArchiveInvoiceList.Count.
        /// </summary>
        [DataMember]
        public int TotalEArchiveInvoiceListCount { get; set; } 
    }
}
