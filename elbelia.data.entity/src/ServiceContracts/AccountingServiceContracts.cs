/*
 * Defines the wire messages for adding, updating, deleting and undeleting invoice serials, each a
 * request paired with a response whose only declared member is a DataOperation result; add and
 * update carry a full InvoiceSerialEntity, while delete and undelete carry just the integer id.
 */
using elbelia.common.Enums;
using elbelia.data.entity.Company;
using elbelia.data.entity.Invoice;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace elbelia.data.entity.ServiceContracts
{
    #region InvoiceSerial

    /// <summary>
    /// Only members marked DataMember are serialized, under their property names, so renaming a
    /// property changes the message a client must send.
    /// </summary>
    [DataContract]
    public class InvoiceSerialUpdateRequest : BaseRequest
    {
        [DataMember]
        public InvoiceSerialEntity InvoiceSerialEntity { get; set; }
    }

    [DataContract]
    public class InvoiceSerialUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoiceSerialAddRequest : BaseRequest
    {
        [DataMember]
        public InvoiceSerialEntity InvoiceSerialEntity { get; set; }
    }

    [DataContract]
    public class InvoiceSerialAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoiceSerialDeleteRequest : BaseRequest
    {
        /// <summary>
        /// Undelete takes the same bare id as delete, so no entity data is resent; an omitted id
        /// deserializes as 0.
        /// </summary>
        [DataMember]
        public int InvoiceSerialId { get; set; }
    }

    [DataContract]
    public class InvoiceSerialDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoiceSerialUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int InvoiceSerialId { get; set; }
    }

    [DataContract]
    public class InvoiceSerialUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    #endregion
}
