/*
 * Response contract that returns one InvoiceSerialEntity in its InvoiceSerial property, beside the
 * BaseResponse members.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class InvoiceSerialResponse : BaseResponse
    {
        [DataMember]
        public InvoiceSerialEntity InvoiceSerial { get; set; }
    }
}
