/*
 * Dealer list query contracts. The request passes a start row index, a maximum row count, a list
 * of sort expressions and one filter string. The response returns DealerListEntity rows together
 * with a total count held separately from the list size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DealerListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<String> SortExpression { get; set; }

        [DataMember]
        public String FilterExpression { get; set; }

    }

    [DataContract]
    public class DealerListResponse : BaseResponse
    {
        [DataMember]
        public List<elbelia.data.entity.Sales.DealerListEntity> DealerList { get; set; }

        [DataMember]
        public int TotalDealerListCount { get; set; }


    }

}
