/*
 * Role list query request built the same way as the other list requests, with a start row index, a
 * maximum row count, a list of sort expressions and a filter string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class RoleListRequest : BaseRequest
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
}
