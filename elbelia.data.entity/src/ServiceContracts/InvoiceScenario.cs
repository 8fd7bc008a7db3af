/*
 * Defines the request and response for listing invoice scenarios. The request has the same start
 * row, row limit, sort list and filter string as the other list requests. The response returns
 * InvoiceScenarioListEntity rows and a separate total count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class InvoiceScenarioListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        /// <summary>
        /// The filter is sent as one plain string, and nothing here checks its content.
        /// </summary>
        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceScenarioListResponse : BaseResponse {
        [DataMember]
        public List<InvoiceScenarioListEntity> InvoiceScenarioList { get; set; }

        [DataMember]
        public int TotalInvoiceScenarioListCount { get; set; } 
    }
}
