/*
 * A request that carries only a filter expression. It is answered with a DataOperation value.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common;  
using DataOperation = elbelia.common.Enums.DataOperation;
 
namespace elbelia.data.entity.ServiceContracts {
    [DataContract]
    public class InvoicesMarkRequest : BaseRequest {

        /// <summary>
        /// This is the request's only member, so if it is omitted, the request arrives with just a
        /// null filter.
        /// </summary>
        [DataMember]
        public String FilterExpression { get; set; }
    }
     
    [DataContract]
    public class InvoicesMarkResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
