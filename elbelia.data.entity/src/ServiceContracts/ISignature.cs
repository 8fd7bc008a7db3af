/*
 * Declares the signature WCF service with two operations, listing signatures and signing an
 * invoice, each taking one request and returning one response.
 */
using elbelia.data.entity.Signature;
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    [ServiceContract]
    public interface ISignature
    {
        #region Signature
            [OperationContract]
            SignatureListResponse GetSignatureList(SignatureListRequest request);

            [OperationContract]
            SignInvoiceResponse SignInvoice(SignInvoiceRequest request);
        #endregion
    }
}
