namespace elbelia.form.ui32.ERPFaturaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ERPFaturaInterfaceClient : System.ServiceModel.ClientBase<ERPFaturaInterface>, ERPFaturaInterface {
        
        public ERPFaturaInterfaceClient() {
        }
        
        public ERPFaturaInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ERPFaturaInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ERPFaturaInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ERPFaturaInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool SignIn(out string[] customers, string user, string pass) {
            return base.Channel.SignIn(out customers, user, pass);
        }
        
        public bool SignOut() {
            return base.Channel.SignOut();
        }
        
        public methodresult sendUBLInvoice(string hash, byte[] ublinvoicefilecontent) {
            return base.Channel.sendUBLInvoice(hash, ublinvoicefilecontent);
        }
        
        public methodresult sendUBLInvoiceSigned(string hash, byte[] ublinvoicefilecontent) {
            return base.Channel.sendUBLInvoiceSigned(hash, ublinvoicefilecontent);
        }
        
        public methodresult sendXLSInvoiceFile(string hash, byte[] excelinvoicefilecontent) {
            return base.Channel.sendXLSInvoiceFile(hash, excelinvoicefilecontent);
        }
        
        public methodresult sendTXTInvoiceFile(string hash, byte[] txtinvoicefilecontent) {
            return base.Channel.sendTXTInvoiceFile(hash, txtinvoicefilecontent);
        }
        
        public methodresult sendXMLInvoices(string hash, byte[] xmlinvoicefilecontent) {
            return base.Channel.sendXMLInvoices(hash, xmlinvoicefilecontent);
        }
        
        public invoiceresult[] getInvoicesSentByErpId(string vkn, string[] erpinvoiceids) {
            return base.Channel.getInvoicesSentByErpId(vkn, erpinvoiceids);
        }
        
        public invoiceresult[] getInvoicesSentByGibId(string vkn, string[] gibinvoiceids) {
            return base.Channel.getInvoicesSentByGibId(vkn, gibinvoiceids);
        }
        
        public invoiceresult[] getInvoicesSentByUUID(string vkn, string[] gibinvoiceuuids) {
            return base.Channel.getInvoicesSentByUUID(vkn, gibinvoiceuuids);
        }
        
        public invoiceresult[] getInvoicesSentByInvoiceDate(string vkn, string date1, string date2) {
            return base.Channel.getInvoicesSentByInvoiceDate(vkn, date1, date2);
        }
        
        public invoiceresult[] getInvoicesSentByTrxDate(string vkn, string date1, string date2) {
            return base.Channel.getInvoicesSentByTrxDate(vkn, date1, date2);
        }
        
        public invoiceresult[] getInvoicesReceivedByErpId(string vkn, string[] erpinvoiceids) {
            return base.Channel.getInvoicesReceivedByErpId(vkn, erpinvoiceids);
        }
        
        public invoiceresult[] getInvoicesReceivedByGibId(string vkn, string[] gibinvoiceids) {
            return base.Channel.getInvoicesReceivedByGibId(vkn, gibinvoiceids);
        }
        
        public invoiceresult[] getInvoicesReceivedByUUID(string vkn, string[] gibinvoiceuuids) {
            return base.Channel.getInvoicesReceivedByUUID(vkn, gibinvoiceuuids);
        }
        
        public invoiceresult[] getInvoicesReceivedByInvoiceDate(string vkn, string date1, string date2) {
            return base.Channel.getInvoicesReceivedByInvoiceDate(vkn, date1, date2);
        }
        
        public invoiceresult[] getInvoicesReceivedByTrxDate(string vkn, string date1, string date2) {
            return base.Channel.getInvoicesReceivedByTrxDate(vkn, date1, date2);
        }
        
        public methodresult acceptReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid) {
            return base.Channel.acceptReceivedInvoiceByUUID(vkn, gibinvoiceuuid);
        }
        
        public methodresult rejectReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid) {
            return base.Channel.rejectReceivedInvoiceByUUID(vkn, gibinvoiceuuid);
        }
        
        public methodresult returnReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid, returnDetails[] returnedLineItems) {
            return base.Channel.returnReceivedInvoiceByUUID(vkn, gibinvoiceuuid, returnedLineItems);
        }
        
        public string[] getGIBIdentifierList() {
            return base.Channel.getGIBIdentifierList();
        }
        
        public string[] getCompanyList(GibAccountRequestType gibAccountRequestType, int[] accountstatuses) {
            return base.Channel.getCompanyList(gibAccountRequestType, accountstatuses);
        }
        
        public string getCompanyListJsonByEnum(GibAccountRequestType gibAccountRequestType, int[] accountstatuses) {
            return base.Channel.getCompanyListJsonByEnum(gibAccountRequestType, accountstatuses);
        }
        
        public string getCompanyListJsonByInt(int gibAccountRequestType, int[] accountstatuses) {
            return base.Channel.getCompanyListJsonByInt(gibAccountRequestType, accountstatuses);
        }
        
        public string getCompanyListJsonByString(string gibAccountRequestType, int[] accountstatuses) {
            return base.Channel.getCompanyListJsonByString(gibAccountRequestType, accountstatuses);
        }
        
        public string[] getCompanyEInvoiceList(int[] gibstatuses) {
            return base.Channel.getCompanyEInvoiceList(gibstatuses);
        }
        
        public string[] getCompanyArchiveList(int[] archivestatuses) {
            return base.Channel.getCompanyArchiveList(archivestatuses);
        }
        
        public string[] getCompanyEArchiveList(int[] earchivestatuses) {
            return base.Channel.getCompanyEArchiveList(earchivestatuses);
        }
        
        public string[] getCompanyEDespatchList(int[] earchivestatuses) {
            return base.Channel.getCompanyEDespatchList(earchivestatuses);
        }
        
        public string[] getCompanyESEVoucherList(int[] earchivestatuses) {
            return base.Channel.getCompanyESEVoucherList(earchivestatuses);
        }
        
        public string[] getCompanyEPReceiptList(int[] earchivestatuses) {
            return base.Channel.getCompanyEPReceiptList(earchivestatuses);
        }
        
        public companyinforesult[] getGIBRegistrationInfo(string vkn) {
            return base.Channel.getGIBRegistrationInfo(vkn);
        }
        
        public ERPGIBRelation[] getERPGIBrelation(string date1, string date2) {
            return base.Channel.getERPGIBrelation(date1, date2);
        }
        
        public string getCompanyEInvoiceListJson(int[] gibstatuses) {
            return base.Channel.getCompanyEInvoiceListJson(gibstatuses);
        }
        
        public string getCompanyArchiveListJson(int[] archivestatuses) {
            return base.Channel.getCompanyArchiveListJson(archivestatuses);
        }
        
        public string getCompanyEArchiveListJson(int[] earchivestatuses) {
            return base.Channel.getCompanyEArchiveListJson(earchivestatuses);
        }
        
        public string getCompanyEDespatchListJson(int[] earchivestatuses) {
            return base.Channel.getCompanyEDespatchListJson(earchivestatuses);
        }
        
        public string getCompanyESEVoucherListJson(int[] earchivestatuses) {
            return base.Channel.getCompanyESEVoucherListJson(earchivestatuses);
        }
        
        public string getCompanyEPReceiptListJson(int[] earchivestatuses) {
            return base.Channel.getCompanyEPReceiptListJson(earchivestatuses);
        }
        
        public byte[] getIntegratorSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string processaliasgb, string processaliaspk) {
            return base.Channel.getIntegratorSignedProcessXml(gibAccountRequestType, company_id, customerNameInCertificate, processaliasgb, processaliaspk);
        }
        
        public byte[] getIntegratorSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string cancelaliasgb, string cancelaliaspk) {
            return base.Channel.getIntegratorSignedCancelXml(gibAccountRequestType, company_id, customerNameInCertificate, cancelaliasgb, cancelaliaspk);
        }
        
        public methodresult putCustomerSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessXml(gibAccountRequestType, company_id, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelXml(gibAccountRequestType, company_id, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessAccountXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessAccountXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelAccountXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelAccountXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessAccountXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessAccountXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelAccountXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelAccountXml(vkn, pkalias, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessArchiveXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessArchiveXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelArchiveXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelArchiveXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessArchiveXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelArchiveXml(vkn, pkalias, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessEArchiveXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessEArchiveXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelEArchiveXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelEArchiveXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessEArchiveXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelEArchiveXml(vkn, pkalias, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessEDespatchXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessEDespatchXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelEDespatchXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelEDespatchXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessEDespatchXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelEDespatchXml(vkn, pkalias, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessESEVoucherXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelESEVoucherXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessESEVoucherXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelESEVoucherXml(vkn, pkalias, customerSignedXml);
        }
        
        public byte[] getIntegratorSignedProcessEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedProcessEPReceiptXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public byte[] getIntegratorSignedCancelEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedCancelEPReceiptXml(vkn, pkalias, customerNameInCertificate);
        }
        
        public methodresult putCustomerSignedProcessEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedProcessEPReceiptXml(vkn, pkalias, customerSignedXml);
        }
        
        public methodresult putCustomerSignedCancelEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml) {
            return base.Channel.putCustomerSignedCancelEPReceiptXml(vkn, pkalias, customerSignedXml);
        }
        
        public string getContractList(string vkn) {
            return base.Channel.getContractList(vkn);
        }
        
        public string getContractPdfContents(string vkn) {
            return base.Channel.getContractPdfContents(vkn);
        }
        
        public byte[] getIntegratorSignedContractPdf(string vkn, int customerContractId, string customerNameInCertificate) {
            return base.Channel.getIntegratorSignedContractPdf(vkn, customerContractId, customerNameInCertificate);
        }
        
        public methodresult putIntegratorSignedContractPdf(string vkn, int customerContractId, string certificateSerial, byte[] customerSignedPdf) {
            return base.Channel.putIntegratorSignedContractPdf(vkn, customerContractId, certificateSerial, customerSignedPdf);
        }
        
        public string getOrders(string vkn) {
            return base.Channel.getOrders(vkn);
        }
        
        public methodresult setOrderActivationDate(string vkn, int order_id, int seq, System.DateTime activationdate) {
            return base.Channel.setOrderActivationDate(vkn, order_id, seq, activationdate);
        }
        
        public string getCustomerDetail(string vkn) {
            return base.Channel.getCustomerDetail(vkn);
        }
        
        public methodresult changeCustomerData(string oldtaxnumber, string customernewdataasjson) {
            return base.Channel.changeCustomerData(oldtaxnumber, customernewdataasjson);
        }
    }
}
