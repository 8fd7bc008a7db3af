/*
 * Declares the invoice WCF service, the largest contract here. It covers invoice CRUD and listing,
 * outgoing and incoming workflow actions, reports, summaries and lookup lists. It also covers full
 * maintenance of currency and measure units, marking, signed app responses and e-archive reports.
 * Each operation takes one request object and returns one response object. Operation names default
 * to the method names, so renaming a method changes the wire contract.
 */
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    [ServiceContract]
    public interface IInvoice
    {
        #region INVOICE
            [OperationContract]
            InvoiceResponse GetInvoice(InvoiceRequest request);

            /// <summary>
            /// Batch and single adds are distinct operations with distinct request types, and
            /// AddInvoices and AddInvoice differ only by the trailing s, so callers must pick the
            /// right one.
            /// </summary>
            [OperationContract]
            InvoicesAddResponse AddInvoices(InvoicesAddRequest request);

            [OperationContract]
            InvoiceAddResponse AddInvoice(InvoiceAddRequest request);

            [OperationContract]
            InvoiceUpdateResponse UpdateInvoice(InvoiceUpdateRequest request);

            [OperationContract]
            InvoiceDeleteResponse DeleteInvoice(InvoiceDeleteRequest request);

            [OperationContract]
            InvoiceUndeleteResponse UndeleteInvoice(InvoiceUndeleteRequest request);

            [OperationContract]
            InvoiceListResponse GetInvoiceList(InvoiceListRequest request);

            [OperationContract]
            InvoiceAccountReportResponse GetInvoiceAccountReport(InvoiceAccountReportRequest request);

            /// <summary>
            /// Outgoing invoices have Confirm and Send operations; incoming invoices have Accept,
            /// Reject, Return, RetryInvoiceResponse and Account.
            /// </summary>
            [OperationContract]
            OutgoingInvoicesConfirmResponse ConfirmOutgoingInvoices(OutgoingInvoicesConfirmRequest request);

            [OperationContract]
            OutgoingInvoicesSendResponse SendOutgoingInvoices(OutgoingInvoicesSendRequest request);

            /// <summary>
            /// Shares OutgoingInvoicesSendRequest and OutgoingInvoicesSendResponse with
            /// SendOutgoingInvoices, so a change to either type affects both operations.
            /// </summary>
            [OperationContract]
            OutgoingInvoicesSendResponse RetrySendOutgoingInvoices(OutgoingInvoicesSendRequest request);

            [OperationContract]
            IncomingInvoicesAcceptResponse AcceptIncomingInvoices(IncomingInvoicesAcceptRequest request);

            [OperationContract]
            IncomingInvoicesRejectResponse RejectIncomingInvoices(IncomingInvoicesRejectRequest request);

            [OperationContract]
            IncomingInvoicesReturnResponse ReturnIncomingInvoices(IncomingInvoicesReturnRequest request);

            /// <summary>
            /// The return type is named IncomingInvoicesRetryResponseResponse exactly, while the
            /// operation is called RetryInvoiceResponse rather than taking an Incoming-prefixed
            /// name like its neighbours.
            /// </summary>
            [OperationContract]
            IncomingInvoicesRetryResponseResponse RetryInvoiceResponse(IncomingInvoicesRetryResponseRequest request);

            [OperationContract]
            IncomingInvoicesAccountResponse AccountIncomingInvoices(IncomingInvoicesAccountRequest request);

            /// <summary>
            /// Archive and Cancel use plural request and response type names, like the other
            /// batch-style invoice operations.
            /// </summary>
            [OperationContract]
            InvoicesArchiveResponse ArchiveInvoices(InvoicesArchiveRequest request);

            [OperationContract]
            InvoicesCancelResponse CancelInvoices(InvoicesCancelRequest request);

            [OperationContract]
            WorkFlowResponse DoWorkflow(WorkFlowRequest request);

            /// <summary>
            /// Monthly and yearly summaries are separate operations with separate request and
            /// response types.
            /// </summary>
            [OperationContract]
            InvoiceMonthlySummaryListResponse GetInvoiceMonthlySummaryList(InvoiceMonthlySummaryListRequest request);

            [OperationContract]
            InvoiceYearlySummaryListResponse GetInvoiceYearlySummaryList(InvoiceYearlySummaryListRequest request);

            [OperationContract]
            InvoiceWaitingListResponse GetInvoiceWaitingList(InvoiceWaitingListRequest request);

            /// <summary>
            /// Scenario, type and tax lists are read-only lookups; this contract declares no write
            /// operations for them.
            /// </summary>
            [OperationContract]
            InvoiceScenarioListResponse GetInvoiceScenarioList(InvoiceScenarioListRequest request);

            [OperationContract]
            InvoiceTypeListResponse GetInvoiceTypeList(InvoiceTypeListRequest request);

            [OperationContract]
            TaxListResponse GetTaxList(TaxListRequest request);

            [OperationContract]
            InvoiceSerialCandidateResponse GetInvoiceSerialCandidate(InvoiceSerialCandidateRequest request);

            [OperationContract]
            LineItemListResponse GetLineItemList(LineItemListRequest request);

            [OperationContract]
            UsageSumListResponse GetUsageSumList(UsageSumListRequest request);

            /// <summary>
            /// Currency units and measure units each get list, get, add, update, delete and
            /// undelete. The two blocks declare add and update in opposite order, which has no
            /// effect on how clients call them.
            /// </summary>
            [OperationContract]
            CurrencyUnitListResponse GetCurrencyUnitList(CurrencyUnitListRequest request);

            [OperationContract]
            CurrencyUnitResponse GetCurrencyUnit(CurrencyUnitRequest request);

            [OperationContract]
            CurrencyUnitAddResponse AddCurrencyUnit(CurrencyUnitAddRequest request);

            [OperationContract]
            CurrencyUnitUpdateResponse UpdateCurrencyUnit(CurrencyUnitUpdateRequest request);

            [OperationContract]
            CurrencyUnitDeleteResponse DeleteCurrencyUnit(CurrencyUnitDeleteRequest request);

            [OperationContract]
            CurrencyUnitUndeleteResponse UndeleteCurrencyUnit(CurrencyUnitUndeleteRequest request);

            [OperationContract]
            MeasureUnitListResponse GetMeasureUnitList(MeasureUnitListRequest request);

            [OperationContract]
            MeasureUnitResponse GetMeasureUnit(MeasureUnitRequest request);

            [OperationContract]
            MeasureUnitUpdateResponse UpdateMeasureUnit(MeasureUnitUpdateRequest request);

            [OperationContract]
            MeasureUnitAddResponse AddMeasureUnit(MeasureUnitAddRequest request);

            [OperationContract]
            MeasureUnitDeleteResponse DeleteMeasureUnit(MeasureUnitDeleteRequest request);

            [OperationContract]
            MeasureUnitUndeleteResponse UndeleteMeasureUnit(MeasureUnitUndeleteRequest request);
        #endregion

        #region MARK
            /// <summary>
            /// MarkInvoices and UnMarkInvoices share InvoicesMarkRequest and InvoicesMarkResponse,
            /// so only the operation chosen says whether invoices are marked or unmarked.
            /// </summary>
            [OperationContract]
            InvoicesMarkResponse MarkInvoices(InvoicesMarkRequest request);

            [OperationContract]
            InvoicesMarkResponse UnMarkInvoices(InvoicesMarkRequest request);
        #endregion

        #region SIGNED APP RESPONSES
            /// <summary>
            /// The request type ends in RequestRequest and the response type in RequestResponse;
            /// these are the exact type names.
            /// </summary>
            [OperationContract]
            SignedAppResponsesSendRequestResponse SendSignedAppResponses(SignedAppResponsesSendRequestRequest request);
        #endregion

        #region EARCHIVE REPORT
            [OperationContract]
            EArchiveReportListResponse GetEArchiveReportList(EArchiveReportListRequest request);

            /// <summary>
            /// The operation name says InvoiceSummaryList, while its types are
            /// EArchiveInvoiceListRequest and EArchiveInvoiceListResponse.
            /// </summary>
            [OperationContract]
            EArchiveInvoiceListResponse GetEArchiveInvoiceSummaryList(EArchiveInvoiceListRequest request);

            /// <summary>
            /// Generate is the only write-style operation in the e-archive block; the other two are
            /// reads.
            /// </summary>
            [OperationContract]
            EArchiveReportGenerateResponse GenerateEArchiveReport(EArchiveReportGenerateRequest request);
        #endregion
    }
}
