/*
 * Response contract that returns a page of InvoiceSerialListEntity rows plus
 * TotalInvoiceSerialListCount, a total carried apart from the page length.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class InvoiceSerialListResponse : BaseResponse
    {
        [DataMember]
        public List<InvoiceSerialListEntity> InvoiceSerialList { get; set; }
        [DataMember]
        public int TotalInvoiceSerialListCount { get; set; }
    }
}
