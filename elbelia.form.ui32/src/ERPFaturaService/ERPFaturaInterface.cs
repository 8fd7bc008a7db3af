namespace elbelia.form.ui32.ERPFaturaService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ERPFaturaService.ERPFaturaInterface", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ERPFaturaInterface {
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="SignIn", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ERPFaturaInterface/SignIn", ReplyAction="http://tempuri.org/ERPFaturaInterface/SignInResponse")]
        bool SignIn(out string[] customers, string user, string pass);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="SignOut", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/SignOut", ReplyAction="http://tempuri.org/ERPFaturaInterface/SignOutResponse")]
        bool SignOut();
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="sendUBLInvoice", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/sendUBLInvoice", ReplyAction="http://tempuri.org/ERPFaturaInterface/sendUBLInvoiceResponse")]
        methodresult sendUBLInvoice(string hash, byte[] ublinvoicefilecontent);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="sendUBLInvoiceSigned", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/sendUBLInvoiceSigned", ReplyAction="http://tempuri.org/ERPFaturaInterface/sendUBLInvoiceSignedResponse")]
        methodresult sendUBLInvoiceSigned(string hash, byte[] ublinvoicefilecontent);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="sendXLSInvoiceFile", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/sendXLSInvoiceFile", ReplyAction="http://tempuri.org/ERPFaturaInterface/sendXLSInvoiceFileResponse")]
        methodresult sendXLSInvoiceFile(string hash, byte[] excelinvoicefilecontent);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="sendTXTInvoiceFile", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/sendTXTInvoiceFile", ReplyAction="http://tempuri.org/ERPFaturaInterface/sendTXTInvoiceFileResponse")]
        methodresult sendTXTInvoiceFile(string hash, byte[] txtinvoicefilecontent);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="sendXMLInvoices", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/sendXMLInvoices", ReplyAction="http://tempuri.org/ERPFaturaInterface/sendXMLInvoicesResponse")]
        methodresult sendXMLInvoices(string hash, byte[] xmlinvoicefilecontent);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesSentByErpId", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByErpId", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByErpIdResponse")]
        invoiceresult[] getInvoicesSentByErpId(string vkn, string[] erpinvoiceids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesSentByGibId", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByGibId", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByGibIdResponse")]
        invoiceresult[] getInvoicesSentByGibId(string vkn, string[] gibinvoiceids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesSentByUUID", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByUUID", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByUUIDResponse")]
        invoiceresult[] getInvoicesSentByUUID(string vkn, string[] gibinvoiceuuids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesSentByInvoiceDate", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByInvoiceDate", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByInvoiceDateResponse")]
        invoiceresult[] getInvoicesSentByInvoiceDate(string vkn, string date1, string date2);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesSentByTrxDate", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByTrxDate", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesSentByTrxDateResponse")]
        invoiceresult[] getInvoicesSentByTrxDate(string vkn, string date1, string date2);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesReceivedByErpId", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByErpId", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByErpIdResponse")]
        invoiceresult[] getInvoicesReceivedByErpId(string vkn, string[] erpinvoiceids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesReceivedByGibId", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByGibId", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByGibIdResponse")]
        invoiceresult[] getInvoicesReceivedByGibId(string vkn, string[] gibinvoiceids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesReceivedByUUID", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByUUID", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByUUIDResponse")]
        invoiceresult[] getInvoicesReceivedByUUID(string vkn, string[] gibinvoiceuuids);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesReceivedByInvoiceDate", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByInvoiceDate", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByInvoiceDateResponse")]
        invoiceresult[] getInvoicesReceivedByInvoiceDate(string vkn, string date1, string date2);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getInvoicesReceivedByTrxDate", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByTrxDate", ReplyAction="http://tempuri.org/ERPFaturaInterface/getInvoicesReceivedByTrxDateResponse")]
        invoiceresult[] getInvoicesReceivedByTrxDate(string vkn, string date1, string date2);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="acceptReceivedInvoiceByUUID", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/acceptReceivedInvoiceByUUID", ReplyAction="http://tempuri.org/ERPFaturaInterface/acceptReceivedInvoiceByUUIDResponse")]
        methodresult acceptReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="rejectReceivedInvoiceByUUID", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/rejectReceivedInvoiceByUUID", ReplyAction="http://tempuri.org/ERPFaturaInterface/rejectReceivedInvoiceByUUIDResponse")]
        methodresult rejectReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="returnReceivedInvoiceByUUID", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/returnReceivedInvoiceByUUID", ReplyAction="http://tempuri.org/ERPFaturaInterface/returnReceivedInvoiceByUUIDResponse")]
        methodresult returnReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid, returnDetails[] returnedLineItems);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getGIBIdentifierList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getGIBIdentifierList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getGIBIdentifierListResponse")]
        string[] getGIBIdentifierList();
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyListResponse")]
        string[] getCompanyList(GibAccountRequestType gibAccountRequestType, int[] accountstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyListJsonByEnum", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByEnum", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByEnumResponse")]
        string getCompanyListJsonByEnum(GibAccountRequestType gibAccountRequestType, int[] accountstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyListJsonByInt", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByInt", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByIntResponse")]
        string getCompanyListJsonByInt(int gibAccountRequestType, int[] accountstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyListJsonByString", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByString", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyListJsonByStringResponse")]
        string getCompanyListJsonByString(string gibAccountRequestType, int[] accountstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEInvoiceList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEInvoiceList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEInvoiceListResponse")]
        string[] getCompanyEInvoiceList(int[] gibstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyArchiveList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyArchiveList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyArchiveListResponse")]
        string[] getCompanyArchiveList(int[] archivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEArchiveList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEArchiveList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEArchiveListResponse")]
        string[] getCompanyEArchiveList(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEDespatchList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEDespatchList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEDespatchListResponse")]
        string[] getCompanyEDespatchList(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyESEVoucherList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyESEVoucherList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyESEVoucherListResponse")]
        string[] getCompanyESEVoucherList(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEPReceiptList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEPReceiptList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEPReceiptListResponse")]
        string[] getCompanyEPReceiptList(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getGIBRegistrationInfo", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getGIBRegistrationInfo", ReplyAction="http://tempuri.org/ERPFaturaInterface/getGIBRegistrationInfoResponse")]
        companyinforesult[] getGIBRegistrationInfo(string vkn);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getERPGIBrelation", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getERPGIBrelation", ReplyAction="http://tempuri.org/ERPFaturaInterface/getERPGIBrelationResponse")]
        ERPGIBRelation[] getERPGIBrelation(string date1, string date2);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEInvoiceListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEInvoiceListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEInvoiceListJsonResponse")]
        string getCompanyEInvoiceListJson(int[] gibstatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyArchiveListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyArchiveListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyArchiveListJsonResponse")]
        string getCompanyArchiveListJson(int[] archivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEArchiveListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEArchiveListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEArchiveListJsonResponse")]
        string getCompanyEArchiveListJson(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEDespatchListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEDespatchListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEDespatchListJsonResponse")]
        string getCompanyEDespatchListJson(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyESEVoucherListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyESEVoucherListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyESEVoucherListJsonResponse")]
        string getCompanyESEVoucherListJson(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCompanyEPReceiptListJson", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCompanyEPReceiptListJson", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCompanyEPReceiptListJsonResponse")]
        string getCompanyEPReceiptListJson(int[] earchivestatuses);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessXmlResponse")]
        byte[] getIntegratorSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string processaliasgb, string processaliaspk);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelXmlResponse")]
        byte[] getIntegratorSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string cancelaliasgb, string cancelaliaspk);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessXmlResponse")]
        methodresult putCustomerSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedCancelXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelXmlResponse")]
        methodresult putCustomerSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessAccountXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessAccountXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessAccountXmlResponse")]
        byte[] getIntegratorSignedProcessAccountXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelAccountXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelAccountXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelAccountXmlResponse")]
        byte[] getIntegratorSignedCancelAccountXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessAccountXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessAccountXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessAccountXmlResponse")]
        methodresult putCustomerSignedProcessAccountXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedCancelAccountXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelAccountXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelAccountXmlResponse")]
        methodresult putCustomerSignedCancelAccountXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessArchiveXmlResponse")]
        byte[] getIntegratorSignedProcessArchiveXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelArchiveXmlResponse")]
        byte[] getIntegratorSignedCancelArchiveXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessArchiveXmlResponse")]
        methodresult putCustomerSignedProcessArchiveXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedCancelArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelArchiveXmlResponse")]
        methodresult putCustomerSignedCancelArchiveXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessEArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEArchiveXmlResponse")]
        byte[] getIntegratorSignedProcessEArchiveXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelEArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEArchiveXmlResponse")]
        byte[] getIntegratorSignedCancelEArchiveXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessEArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEArchiveXmlResponse")]
        methodresult putCustomerSignedProcessEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedCancelEArchiveXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEArchiveXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEArchiveXmlResponse")]
        methodresult putCustomerSignedCancelEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessEDespatchXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEDespatchXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEDespatchXmlResponse")]
        byte[] getIntegratorSignedProcessEDespatchXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelEDespatchXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEDespatchXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEDespatchXmlResponse")]
        byte[] getIntegratorSignedCancelEDespatchXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessEDespatchXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEDespatchXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEDespatchXmlResponse")]
        methodresult putCustomerSignedProcessEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedCancelEDespatchXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEDespatchXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEDespatchXmlResponse")]
        methodresult putCustomerSignedCancelEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessESEVoucherXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessESEVoucherXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessESEVoucherXmlResponse")]
        byte[] getIntegratorSignedProcessESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelESEVoucherXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelESEVoucherXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelESEVoucherXmlResponse")]
        byte[] getIntegratorSignedCancelESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessESEVoucherXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessESEVoucherXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessESEVoucherXmlResponse")]
        methodresult putCustomerSignedProcessESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomnerSignedCancelESEVoucherXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelESEVoucherXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelESEVoucherXmlResponse")]
        methodresult putCustomerSignedCancelESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedProcessEPReceiptXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEPReceiptXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedProcessEPReceiptXmlResponse")]
        byte[] getIntegratorSignedProcessEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedCancelEPReceiptXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEPReceiptXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedCancelEPReceiptXmlResponse")]
        byte[] getIntegratorSignedCancelEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomerSignedProcessEPReceiptXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEPReceiptXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedProcessEPReceiptXmlResponse")]
        methodresult putCustomerSignedProcessEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putCustomnerSignedCancelEPReceiptXml", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEPReceiptXml", ReplyAction="http://tempuri.org/ERPFaturaInterface/putCustomerSignedCancelEPReceiptXmlResponse")]
        methodresult putCustomerSignedCancelEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml);

        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getContractList", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getContractList", ReplyAction="http://tempuri.org/ERPFaturaInterface/getContractListResponse")]
        string getContractList(string vkn);

        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getContractPdfContents", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getContractPdfContents", ReplyAction="http://tempuri.org/ERPFaturaInterface/getContractPdfContentsResponse")]
        string getContractPdfContents(string vkn);

        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getIntegratorSignedContractPdf", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedContractPdf", ReplyAction="http://tempuri.org/ERPFaturaInterface/getIntegratorSignedContractPdfResponse")]
        byte[] getIntegratorSignedContractPdf(string vkn, int customerContractId, string customerNameInCertificate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="putIntegratorSignedContractPdf", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/putIntegratorSignedContractPdf", ReplyAction="http://tempuri.org/ERPFaturaInterface/putIntegratorSignedContractPdfResponse")]
        methodresult putIntegratorSignedContractPdf(string vkn, int customerContractId, string certificateSerial, byte[] customerSignedPdf);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getOrders", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getOrders", ReplyAction="http://tempuri.org/ERPFaturaInterface/getOrdersResponse")]
        string getOrders(string vkn);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="setOrderActivationDate", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/setOrderActivationDate", ReplyAction="http://tempuri.org/ERPFaturaInterface/setOrderActivationDateResponse")]
        methodresult setOrderActivationDate(string vkn, int order_id, int seq, System.DateTime activationdate);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="getCustomerDetail", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/getCustomerDetail", ReplyAction="http://tempuri.org/ERPFaturaInterface/getCustomerDetailResponse")]
        string getCustomerDetail(string vkn);
        
        [System.ServiceModel.FaultContractAttribute(typeof(elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType), Action="changeCustomerData", Name="ERPFaturaFaultType")]
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ERPFaturaInterface/changeCustomerData", ReplyAction="http://tempuri.org/ERPFaturaInterface/changeCustomerDataResponse")]
        methodresult changeCustomerData(string oldtaxnumber, string customernewdataasjson);
    }
}
