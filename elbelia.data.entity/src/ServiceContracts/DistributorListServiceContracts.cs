/*
 * Distributor list query contracts. The request carries a start row index, a maximum row count,
 * sort expressions as a list of strings and a filter string. The response returns
 * DistributorListEntity rows plus a separate total count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class DistributorListRequest : BaseRequest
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
    public class DistributorListResponse : BaseResponse
    {
        [DataMember]
        public List<elbelia.data.entity.Sales.DistributorListEntity> DistributorList { get; set; }

        [DataMember]
        public int TotalDistributorListCount { get; set; }


    }

}
