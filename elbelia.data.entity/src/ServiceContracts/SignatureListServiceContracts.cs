/*
 * Signature list query contracts. The request carries a start row index, a maximum row count, sort
 * expressions as a list and a filter string. The response returns SignatureListEntity rows with a
 * separate total count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SignatureListRequest : BaseRequest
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
    public class SignatureListResponse : BaseResponse
    {
        [DataMember]
        public List<elbelia.data.entity.Signature.SignatureListEntity> SignatureList { get; set; }

        [DataMember]
        public int TotalSignatureListCount { get; set; }


    }

}
