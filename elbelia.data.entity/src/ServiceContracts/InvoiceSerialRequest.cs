/*
 * Request contract that selects one invoice serial by its integer InvoiceSerialId.
 */
using System.Runtime.Serialization;
namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class InvoiceSerialRequest : BaseRequest
    {
        [DataMember]
        public int InvoiceSerialId { get; set; }
    }
}
