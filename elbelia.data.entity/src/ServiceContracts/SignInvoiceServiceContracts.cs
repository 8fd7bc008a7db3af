/*
 * Invoice signing exchange: the request sends a certification key, a PIN and the invoice as an XML
 * string. The response returns the signed XML and an error message string beside the shared
 * response header.
 */
using System;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class SignInvoiceRequest : BaseRequest
    {
        [DataMember]
        public String CertificationKey { get; set; }

        [DataMember]
        public String Pin { get; set; }

        [DataMember]
        public String InvoiceXml { get; set; }


    }

    [DataContract]
    public class SignInvoiceResponse : BaseResponse
    {
        [DataMember]
        public String ErrorMessage { get; set; }

        [DataMember]
        public String SignedXml { get; set; }

    }

}
