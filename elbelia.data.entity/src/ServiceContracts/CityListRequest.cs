/*
 * Request contract for a page of cities: StartRowIndex and MaximumRows bound the window, sort
 * expressions travel as a string list, and a single filter string goes with them.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CityListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }
        [DataMember]
        public int MaximumRows { get; set; }
        [DataMember]
        public List<string> SortExpression { get; set; }
        [DataMember]
        public string FilterExpression { get; set; }
    }
}
