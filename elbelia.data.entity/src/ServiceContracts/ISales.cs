/*
 * Declares the sales WCF service, covering dealers and distributors with six operations each:
 * list, get, update, add, delete and undelete.
 */
using elbelia.data.entity.Sales;
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    /// <summary>
    /// The two blocks run in the same order with parallel type names, for example
    /// DealerDeleteRequest and DistributorDeleteRequest.
    /// </summary>
    [ServiceContract]
    public interface ISales
    {
        #region DEALER
            /// <summary>
            /// The list operation returns DealerListResponse, which is a different type from the
            /// single-item DealerResponse returned by GetDealer.
            /// </summary>
            [OperationContract]
            DealerListResponse GetDealerList(DealerListRequest request);

            [OperationContract]
            DealerResponse GetDealer(DealerRequest request);

            [OperationContract]
            DealerUpdateResponse UpdateDealer(DealerUpdateRequest request);

            [OperationContract]
            DealerAddResponse AddDealer(DealerAddRequest request);

            /// <summary>
            /// Delete and Undelete are separate operations rather than one operation with a flag,
            /// and each has its own request and response type.
            /// </summary>
            [OperationContract]
            DealerDeleteResponse DeleteDealer(DealerDeleteRequest request);

            [OperationContract]
            DealerUndeleteResponse UndeleteDealer(DealerUndeleteRequest request);
        #endregion

        #region DISTRIBUTOR
            [OperationContract]
            DistributorListResponse GetDistributorList(DistributorListRequest request);

            [OperationContract]
            DistributorResponse GetDistributor(DistributorRequest request);

            [OperationContract]
            DistributorUpdateResponse UpdateDistributor(DistributorUpdateRequest request);

            [OperationContract]
            DistributorAddResponse AddDistributor(DistributorAddRequest request);

            [OperationContract]
            DistributorDeleteResponse DeleteDistributor(DistributorDeleteRequest request);

            [OperationContract]
            DistributorUndeleteResponse UndeleteDistributor(DistributorUndeleteRequest request);
        #endregion
    }

}
