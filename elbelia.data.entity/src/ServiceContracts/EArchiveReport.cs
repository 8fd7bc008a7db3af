/*
 * Defines the request and response for listing report rows. Paging, sort and filter values go out,
 * and EArchiveReportListEntity rows come back with their own total count. With no IsRequired set,
 * an absent int member arrives as 0 and an absent list or string arrives as null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class EArchiveReportListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        /// <summary>
        /// The sort expressions are a list of strings, so more than one can be sent, and their
        /// order is kept.
        /// </summary>
        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class EArchiveReportListResponse : BaseResponse {
        [DataMember]
        public List<EArchiveReportListEntity> EArchiveReportList { get; set; }

        [DataMember]
        public int TotalEArchiveReportListCount { get; set; } 
    }
}
