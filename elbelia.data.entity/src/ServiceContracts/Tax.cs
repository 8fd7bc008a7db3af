/*
 * Defines the request and response for listing taxes. Paging, sort and filter values go out, and
 * TaxListEntity rows come back with a total count that is kept as its own member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common; 
using elbelia.data.entity.Invoice;
 
 
namespace elbelia.data.entity.ServiceContracts {
     [DataContract]
    public class TaxListRequest : BaseRequest {
        [DataMember]
        public int StartRowIndex { get; set; }

        /// <summary>
        /// This is a plain int, so a missing value arrives as 0, not null.
        /// </summary>
        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class TaxListResponse : BaseResponse {
        [DataMember]
        public List<TaxListEntity> TaxList { get; set; }

        [DataMember]
        public int TotalTaxListCount { get; set; } 
    }
}
