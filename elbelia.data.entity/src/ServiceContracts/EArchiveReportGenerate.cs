using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common;  
using DataOperation = elbelia.common.Enums.DataOperation;
 
namespace elbelia.data.entity.ServiceContracts {
    /// <summary>
    /// A request that names one year, one month, one company and an EArchiveId. It is answered with
    /// nothing but a DataOperation value.
    /// </summary>
    [DataContract]
    public class EArchiveReportGenerateRequest : BaseRequest {

        [DataMember]
        public int InvoiceYear { get; set; }

        /// <summary>
        /// This is an int, which matches EArchiveInvoiceSummaryListEntity.InvoiceMonthId rather
        /// than that row's text field InvoiceMonth.
        /// </summary>
        [DataMember]
        public int InvoiceMonth { get; set; }

        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public int EArchiveId { get; set; }
    }
     
    [DataContract]
    public class EArchiveReportGenerateResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
