/*
 * Defines the request and response for listing invoice types. Paging, sort and filter values go
 * out, and InvoiceTypeListEntity rows come back with a total count. Renaming a DataMember property
 * changes its name on the wire.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class InvoiceTypeListRequest : BaseRequest {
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
    public class InvoiceTypeListResponse : BaseResponse {
        [DataMember]
        public List<InvoiceTypeListEntity> InvoiceTypeList { get; set; }

        /// <summary>
        /// This count is a separate member, not derived from InvoiceTypeList.
        /// </summary>
        [DataMember]
        public int TotalInvoiceTypeListCount { get; set; } 
    }
}
