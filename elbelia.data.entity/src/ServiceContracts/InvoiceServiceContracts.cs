/*
 * Declares the serializable request and response messages for invoice and currency-unit service
 * operations; none has behavior, and each operation pairs a Request deriving from BaseRequest with
 * a Response deriving from BaseResponse. Listing messages share one paging shape: a start row,
 * page size, sort expressions and filter string go in, and a list of entities and a separate total
 * count come out. Single-record messages carry an id to read, delete or undelete, or a whole
 * entity to add or update, answered by a DataOperation. Invoice batch actions carry id lists, some
 * with a certification key and pin.
 */
using elbelia.common.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

using elbelia.data.entity.Invoice;

namespace elbelia.data.entity.ServiceContracts
{
    #region Invoice

    #region InvoiceList

    /// <summary>
    /// Under DataContractSerializer only DataMember members travel, named after their properties
    /// and ordered alphabetically after the base class members, so renaming or moving a property
    /// changes the contract clients see.
    /// </summary>
    [DataContract]
    public class InvoiceListRequest : BaseRequest
    {
        /// <summary>
        /// StartRowIndex and MaximumRows select a page; omitted ints arrive as 0 because the
        /// serializer sets only members present in the message and does not run constructors.
        /// </summary>
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        /// <summary>
        /// A list rather than a single string, so several sort keys can be sent; if the element is
        /// absent the list stays null rather than empty.
        /// </summary>
        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceListResponse : BaseResponse
    {
        /// <summary>
        /// The list holds the returned rows and the total is a separate member, so the overall
        /// count is read from TotalInvoiceListCount rather than from the list length.
        /// </summary>
        [DataMember]
        public List<InvoiceListEntity> InvoiceList { get; set; }
        [DataMember]
        public int TotalInvoiceListCount { get; set; }
    }

    /// <summary>
    /// Same paging fields as InvoiceListRequest, but answered with InvoiceAccountReportEntity rows
    /// and their own total.
    /// </summary>
    [DataContract]
    public class InvoiceAccountReportRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceAccountReportResponse : BaseResponse
    {
        [DataMember]
        public List<InvoiceAccountReportEntity> InvoiceAccountReport { get; set; }
        [DataMember]
        public int TotalInvoiceAccountReportCount { get; set; }
    }


    #endregion


    #region Invoice

    /// <summary>
    /// Reads one invoice by id; the matching response carries the full InvoiceEntity rather than
    /// the list entity used by paged results.
    /// </summary>
    [DataContract]
    public class InvoiceRequest : BaseRequest
    {
        [DataMember]
        public int InvoiceId { get; set; }
    }

    [DataContract]
    public class InvoiceResponse : BaseResponse
    {
        [DataMember]
        public InvoiceEntity Invoice { get; set; }
    }

    [DataContract]
    public class InvoiceUpdateRequest : BaseRequest
    {
        [DataMember]
        public InvoiceEntity InvoiceEntity { get; set; }
    }

    [DataContract]
    public class InvoiceUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }


    /// <summary>
    /// Plural counterpart of InvoiceAddRequest: a list of entities answered by one DataOperation,
    /// not one result per invoice.
    /// </summary>
    [DataContract]
    public class InvoicesAddRequest : BaseRequest
    {
        [DataMember]
        public List<InvoiceEntity> InvoiceEntities { get; set; }
    }

    [DataContract]
    public class InvoicesAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoiceAddRequest : BaseRequest
    {
        [DataMember]
        public InvoiceEntity InvoiceEntity { get; set; }
    }

    [DataContract]
    public class InvoiceAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Delete and undelete carry only the id, so the entity is not resent; an omitted id
    /// deserializes as 0.
    /// </summary>
    [DataContract]
    public class InvoiceDeleteRequest : BaseRequest
    {
        [DataMember]
        public int InvoiceId { get; set; }
    }

    [DataContract]
    public class InvoiceDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoiceUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int InvoiceId { get; set; }
    }

    [DataContract]
    public class InvoiceUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
    #endregion

    /// <summary>
    /// Takes a list of invoice ids plus CertificationKey and Pin strings and a Scheduled flag;
    /// every id in the batch shares the one key, pin and flag.
    /// </summary>
    [DataContract]
    public class OutgoingInvoicesConfirmRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

        /// <summary>
        /// A bool, so an omitted value arrives as false.
        /// </summary>
        [DataMember]
        public bool Scheduled { get; set; }

    }

    [DataContract]
    public class OutgoingInvoicesConfirmResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Same members as the confirm request, declared as a separate type so each operation has its
    /// own message contract.
    /// </summary>
    [DataContract]
    public class OutgoingInvoicesSendRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

        [DataMember]
        public bool Scheduled { get; set; }

    }

    [DataContract]
    public class OutgoingInvoicesSendResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Accept and retry carry ids with key and pin but no Scheduled flag, unlike confirm and send.
    /// </summary>
    [DataContract]
    public class IncomingInvoicesAcceptRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

    }

    [DataContract]
    public class IncomingInvoicesAcceptResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }


    [DataContract]
    public class IncomingInvoicesRetryResponseRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

    }

    [DataContract]
    public class IncomingInvoicesRetryResponseResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Reject and return send per-invoice entities instead of bare ids, so each invoice can carry
    /// its own data alongside the shared key and pin.
    /// </summary>
    [DataContract]
    public class IncomingInvoicesRejectRequest : BaseRequest
    {
        [DataMember]
        public List<InvoiceRejectListEntity> InvoiceRejects { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

    }

    [DataContract]
    public class IncomingInvoicesRejectResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class IncomingInvoicesReturnRequest : BaseRequest
    {
        [DataMember]
        public List<InvoiceReturnListEntity> InvoiceReturns { get; set; }

        [DataMember]
        public string CertificationKey { get; set; }

        [DataMember]
        public string Pin { get; set; }

    }

    [DataContract]
    public class IncomingInvoicesReturnResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Account sends a list of InvoiceAccountListEntity items and, unlike reject and return, no
    /// certification key or pin.
    /// </summary>
    [DataContract]
    public class IncomingInvoicesAccountRequest : BaseRequest
    {
        [DataMember]
        public List<InvoiceAccountListEntity> InvoiceAccounts { get; set; }
    }

    [DataContract]
    public class IncomingInvoicesAccountResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Archive and cancel take bare id lists with no key or pin, each answered by one DataOperation
    /// for the whole batch.
    /// </summary>
    [DataContract]
    public class InvoicesArchiveRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }
    }

    [DataContract]
    public class InvoicesArchiveResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class InvoicesCancelRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }
    }

    [DataContract]
    public class InvoicesCancelResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    /// <summary>
    /// Runs a workflow action over a list of invoices; WorkFlowAction travels as a plain int, and
    /// the response returns a WorkFlowOperation instead of the DataOperation used elsewhere in this
    /// file.
    /// </summary>
    [DataContract]
    public class WorkFlowRequest : BaseRequest
    {
        [DataMember]
        public List<int> InvoiceIds { get; set; }

        [DataMember]
        public int WorkFlowAction { get; set; }

        /// <summary>
        /// Values are typed object, so under DataContractSerializer every concrete value placed
        /// here must be a primitive or a known type, otherwise serializing the message fails.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> ActionParameters { get; set; }
    }

    [DataContract]
    public class WorkFlowResponse : BaseResponse
    {
        [DataMember]
        public WorkFlowOperation WorkFlowOperation { get; set; }
    }

    /// <summary>
    /// Another paged listing with the shared start, size, sort and filter fields, returning
    /// UsageSumListEntity rows and their total.
    /// </summary>
    [DataContract]
    public class UsageSumListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class UsageSumListResponse : BaseResponse
    {
        [DataMember]
        public List<UsageSumListEntity> UsageSumList { get; set; }
        [DataMember]
        public int TotalUsageSumListCount { get; set; }
    }

    /// <summary>
    /// Asks for a serial candidate for a company and invoice date; an omitted date deserializes as
    /// DateTime.MinValue and an omitted company id as 0.
    /// </summary>
    [DataContract]
    public class InvoiceSerialCandidateRequest : BaseRequest
    {
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public DateTime InvoiceDate { get; set; }
    }

    [DataContract]
    public class InvoiceSerialCandidateResponse : BaseResponse
    {
        /// <summary>
        /// String here is the same System.String type as string elsewhere; the candidate comes back
        /// as text.
        /// </summary>
        [DataMember]
        public String InvoiceSerialCandidate { get; set; }
    }

    /// <summary>
    /// The monthly and yearly summary lists and the waiting list repeat the paging shape, each
    /// response naming its own list and total member.
    /// </summary>
    [DataContract]
    public class InvoiceMonthlySummaryListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceMonthlySummaryListResponse : BaseResponse
    {
        [DataMember]
        public List<InvoiceMonthlySummaryListEntity> InvoiceMonthlySummaryList { get; set; }
        [DataMember]
        public int TotalInvoiceMonthlySummaryListCount { get; set; }
    }

    [DataContract]
    public class InvoiceYearlySummaryListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceYearlySummaryListResponse : BaseResponse
    {
        [DataMember]
        public List<InvoiceYearlySummaryListEntity> InvoiceYearlySummaryList { get; set; }
        [DataMember]
        public int TotalInvoiceYearlySummaryListCount { get; set; }
    }

    [DataContract]
    public class InvoiceWaitingListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class InvoiceWaitingListResponse : BaseResponse
    {
        [DataMember]
        public List<InvoiceWaitingListEntity> InvoiceWaitingList { get; set; }
        [DataMember]
        public int TotalInvoiceWaitingListCount { get; set; }
    }
    #endregion

    #region CurrencyUnit
    #region CurrencyUnitList

    /// <summary>
    /// Currency units use the same paging request and list-plus-total response as invoices.
    /// </summary>
    [DataContract]
    public class CurrencyUnitListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class CurrencyUnitListResponse : BaseResponse
    {
        [DataMember]
        public List<CurrencyUnitListEntity> CurrencyUnitList { get; set; }
        [DataMember]
        public int TotalCurrencyUnitListCount { get; set; }
    }

    /// <summary>
    /// Reads one currency unit by id, answered with the full CurrencyUnitEntity.
    /// </summary>
    [DataContract]
    public class CurrencyUnitRequest : BaseRequest
    {
        [DataMember]
        public int CurrencyUnitId { get; set; }

    }

    [DataContract]
    public class CurrencyUnitResponse : BaseResponse
    {
        [DataMember]
        public CurrencyUnitEntity CurrencyUnit { get; set; }
    }

    /// <summary>
    /// Add and update send a whole CurrencyUnitEntity; delete and undelete below send only the id,
    /// and each is answered by a DataOperation.
    /// </summary>
    [DataContract]
    public class CurrencyUnitUpdateRequest : BaseRequest
    {
        [DataMember]
        public CurrencyUnitEntity CurrencyUnitEntity { get; set; }
    }

    [DataContract]
    public class CurrencyUnitUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class CurrencyUnitAddRequest : BaseRequest
    {
        [DataMember]
        public CurrencyUnitEntity CurrencyUnitEntity { get; set; }
    }

    [DataContract]
    public class CurrencyUnitAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class CurrencyUnitDeleteRequest : BaseRequest
    {
        [DataMember]
        public int CurrencyUnitId { get; set; }

    }

    [DataContract]
    public class CurrencyUnitDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class CurrencyUnitUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int CurrencyUnitId { get; set; }
    }

    [DataContract]
    public class CurrencyUnitUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
    #endregion
    #endregion
}
