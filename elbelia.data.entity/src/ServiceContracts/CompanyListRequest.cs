/*
 * Request contract for a page of companies: StartRowIndex and MaximumRows set the row window,
 * SortExpression lists the sort terms and FilterExpression holds the filter.
 */
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }
        [DataMember]
        public int MaximumRows { get; set; }
        [DataMember]
        public System.Collections.Generic.List<string> SortExpression { get; set; }
        [DataMember]
        public string FilterExpression { get; set; }
    }
}
