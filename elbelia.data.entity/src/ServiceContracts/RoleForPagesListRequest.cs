/*
 * Request contract for a page of role-for-pages rows: StartRowIndex and MaximumRows bound the
 * page, with sort expression strings and one filter string.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class RoleForPagesListRequest : BaseRequest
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
