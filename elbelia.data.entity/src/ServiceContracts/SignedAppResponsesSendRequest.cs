/*
 * Sends a list of byte arrays, named as UTF-8 application response XML, and gets back a
 * DataOperation value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using elbelia.common;  
using DataOperation = elbelia.common.Enums.DataOperation;
 
namespace elbelia.data.entity.ServiceContracts {
    [DataContract]
    public class SignedAppResponsesSendRequestRequest : BaseRequest {

        /// <summary>
        /// Each element is one document. DataContractSerializer writes byte arrays as base64, and a
        /// null list is distinct from an empty one.
        /// </summary>
        [DataMember]
        public List<byte[]> ApplicationResponseXmlAsUTF8BytesList { get; set; }
    }
     
    [DataContract]
    public class SignedAppResponsesSendRequestResponse : BaseResponse {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
}
