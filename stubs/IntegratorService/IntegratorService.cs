// Stand-in for the integrator's WCF service (not the real thing): the operations of
// ERPFaturaInterface that the program's jobs call do real work on the seed's data; every other
// operation of the interface is refused as not supported here.
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using elbelia.form.ui32.ERPFaturaService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IntegratorStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public class IntegratorService : ERPFaturaInterface
    {
        /// <summary>GIBAccountStatus values an opening may start from, and a closing.</summary>
        static readonly int[] OpenFrom = { 0, 10, 20, 1070 };
        static readonly int[] CloseFrom = { 70, 1000, 1010, 1020 };
        const int ActivateRequestCustomerSigning = 20, ActivateRequestEnveloping = 30, Activated = 70,
                  DeactivateRequestCustomerSigning = 1020, Deactivated = 1070;

        /// <summary>The user signed in on this session; null before SignIn and after SignOut.</summary>
        SeedUser user;

        static Seed Data => ((IntegratorServiceHost)OperationContext.Current.Host).Data;

        public static FaultException<ERPFaturaFaultType> Fault(EnumResultCodes code, string description)
        {
            return new FaultException<ERPFaturaFaultType>(new ERPFaturaFaultType { errorcode = code, errordesc = description }, new FaultReason(description));
        }

        Exception Unsupported()
        {
            RequireSession();
            return Fault(EnumResultCodes.basarisiz, "Bu işlem bu hizmette desteklenmiyor");
        }

        static methodresult Ok(string message) => new methodresult { resultcode = EnumResultCodes.basarili, resultdesc = "İşlem başarılı", message = message };

        static methodresult Error(string message) => new methodresult { resultcode = EnumResultCodes.basarisiz, resultdesc = "İşlem başarısız", message = message };

        void RequireSession()
        {
            if (user == null) throw Fault(EnumResultCodes.oturumacilmamis, "Oturum açılmamış");
        }

        bool IsCustomer(string taxNumber) => user.customers.Contains(taxNumber);

        void RequireCustomer(string taxNumber)
        {
            if (!IsCustomer(taxNumber)) throw Fault(EnumResultCodes.yetkihatasi, taxNumber + " vergi numaralı müşteri için yetkiniz yok");
        }

        Account SessionAccount(int companyId) => Data.accounts.FirstOrDefault(a => a.company_id == companyId && IsCustomer(a.vergi_no));

        // ---- session ----

        public bool SignIn(out string[] customers, string user, string pass)
        {
            lock (Data)
            {
                this.user = null;
                customers = null;
                var found = Data.users.FirstOrDefault(u => u.login == user && string.Equals(u.passwordsha256, pass, StringComparison.OrdinalIgnoreCase));
                if (found == null) return false;
                this.user = found;
                customers = found.customers
                    .Select(t => t + "^" + (Data.accounts.FirstOrDefault(a => a.vergi_no == t)?.name ?? ""))
                    .ToArray();
                return true;
            }
        }

        public bool SignOut()
        {
            RequireSession();
            user = null;
            return true;
        }

        // ---- accounts ----

        public string getCompanyListJsonByInt(int gibAccountRequestType, int[] accountstatuses)
        {
            lock (Data)
            {
                RequireSession();
                var type = (GibAccountRequestType)gibAccountRequestType;
                bool wanted(int status) => accountstatuses == null || accountstatuses.Length == 0 || accountstatuses.Contains(status);
                var accounts = Data.accounts
                    .Where(a => IsCustomer(a.vergi_no))
                    .Where(a => type == GibAccountRequestType.All ? a.AllStatuses().Any(wanted) : wanted(a.Status(type)))
                    .ToList();
                return JsonConvert.SerializeObject(accounts);
            }
        }

        public byte[] getIntegratorSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string processaliasgb, string processaliaspk)
        {
            return IssueRequest(gibAccountRequestType, company_id, customerNameInCertificate, processaliasgb, processaliaspk, opening: true);
        }

        public byte[] getIntegratorSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, string customerNameInCertificate, string cancelaliasgb, string cancelaliaspk)
        {
            return IssueRequest(gibAccountRequestType, company_id, customerNameInCertificate, cancelaliasgb, cancelaliaspk, opening: false);
        }

        public methodresult putCustomerSignedProcessXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml)
        {
            return AcceptRequest(gibAccountRequestType, company_id, customerSignedXml, opening: true);
        }

        public methodresult putCustomerSignedCancelXml(GibAccountRequestType gibAccountRequestType, int company_id, byte[] customerSignedXml)
        {
            return AcceptRequest(gibAccountRequestType, company_id, customerSignedXml, opening: false);
        }

        static string RequestKey(int companyId, GibAccountRequestType type, bool opening) => companyId + "/" + type + "/" + (opening ? "Opening" : "Closing");

        /// <summary>The integrator-signed request; the account then waits for the customer's signature.</summary>
        byte[] IssueRequest(GibAccountRequestType type, int companyId, string nameInCertificate, string aliasGb, string aliasPk, bool opening)
        {
            lock (Data)
            {
                RequireSession();
                if (type == GibAccountRequestType.All || type == GibAccountRequestType.Archive)
                    throw Fault(EnumResultCodes.basarisiz, type + " türü için imzalı hesap talebi üretilmez");
                var account = SessionAccount(companyId) ?? throw Fault(EnumResultCodes.yetkihatasi, companyId + " numaralı hesap bulunamadı");
                ref int status = ref account.Status(type);
                if (!(opening ? OpenFrom : CloseFrom).Contains(status))
                    throw Fault(EnumResultCodes.basarisiz, account.name + " hesabının " + type + " durumu (" + status + ") " + (opening ? "açılış" : "kapanış") + " talebine uygun değil");
                if ((type == GibAccountRequestType.EInvoice || type == GibAccountRequestType.EDespatch) && string.IsNullOrWhiteSpace(aliasGb) && string.IsNullOrWhiteSpace(aliasPk))
                    throw Fault(EnumResultCodes.basarisiz, "Gb/Pk etiketlerinden en az biri verilmeli");

                var request = new AccountRequest
                {
                    RequestId = Guid.NewGuid().ToString("N"),
                    Kind = opening ? "Opening" : "Closing",
                    DocumentType = type.ToString(),
                    CompanyId = account.company_id,
                    TaxNumber = account.vergi_no,
                    AliasGb = aliasGb,
                    AliasPk = aliasPk,
                };
                var xml = RequestSignature.BuildSigned(request, account.name, nameInCertificate);
                Data.pendingRequests[RequestKey(companyId, type, opening)] = request.RequestId;
                status = opening ? ActivateRequestCustomerSigning : DeactivateRequestCustomerSigning;
                return xml;
            }
        }

        /// <summary>Takes the request back once both signatures hold; the account is then open (or closed).</summary>
        methodresult AcceptRequest(GibAccountRequestType type, int companyId, byte[] xml, bool opening)
        {
            lock (Data)
            {
                RequireSession();
                var account = SessionAccount(companyId);
                if (account == null) return Error(companyId + " numaralı hesap bulunamadı");
                string why;
                AccountRequest request;
                try { why = RequestSignature.Verify(xml, account.vergi_no, out request); }
                catch (System.Security.Cryptography.CryptographicException ex) { return Error("İmza okunamadı: " + ex.Message); }
                if (why != null) return Error(why);
                string kind = opening ? "Opening" : "Closing";
                if (request.CompanyId != companyId || request.DocumentType != type.ToString() || request.Kind != kind)
                    return Error("Belge bu hesabın bu talebi değil (hesap " + request.CompanyId + ", " + request.DocumentType + ", " + request.Kind + ")");
                string key = RequestKey(companyId, type, opening);
                if (!Data.pendingRequests.TryGetValue(key, out var pending) || pending != request.RequestId)
                    return Error("Bu talep artık geçerli değil, imzalı talebi yeniden alın");
                Data.pendingRequests.Remove(key);

                account.Status(type) = opening ? Activated : Deactivated;
                if (opening && (type == GibAccountRequestType.EInvoice || type == GibAccountRequestType.EDespatch))
                {
                    if (!string.IsNullOrWhiteSpace(request.AliasPk)) account.gibalias = request.AliasPk;
                    if (!string.IsNullOrWhiteSpace(request.AliasGb)) account.gibaliasgb = request.AliasGb;
                }
                return Ok(account.name + " " + type + " " + (opening ? "açılış" : "kapanış") + " talebi alındı");
            }
        }

        /// <summary>The e-ledger opening: the customer sends a PDF instead of a signed XML.</summary>
        public methodresult putCustomerSignedProcessArchiveXml(string vkn, string pkalias, byte[] customerSignedXml)
        {
            lock (Data)
            {
                RequireSession();
                var account = IsCustomer(vkn)
                    ? Data.accounts.FirstOrDefault(a => a.vergi_no == vkn && (a.gibalias == pkalias || a.gibaliasgb == pkalias))
                    : null;
                if (account == null) return Error(vkn + " / " + pkalias + " hesabı bulunamadı");
                byte[] pdf = customerSignedXml;
                if (pdf == null || pdf.Length < 5 || Encoding.ASCII.GetString(pdf, 0, 5) != "%PDF-")
                    return Error("Gönderilen dosya PDF değil");
                if (!OpenFrom.Contains(account.archivestatus))
                    return Error(account.name + " hesabının e-defter durumu (" + account.archivestatus + ") açılış talebine uygun değil");
                Data.ledgerPdfs[account.company_id] = pdf;
                account.archivestatus = ActivateRequestEnveloping;
                return Ok(account.name + " e-defter açılış talebi alındı");
            }
        }

        // ---- registry ----

        public companyinforesult[] getGIBRegistrationInfo(string vkn)
        {
            lock (Data)
            {
                RequireSession();
                return Data.registry.Where(r => r.vkn == vkn).Select(r => new companyinforesult
                {
                    vkn = r.vkn, GIBname = r.GIBname, GIBcompanytype = r.GIBcompanytype, GIBalias = r.GIBalias, GIBaliastype = r.GIBaliastype,
                }).ToArray();
            }
        }

        // ---- orders ----

        public string getOrders(string vkn)
        {
            lock (Data)
            {
                RequireSession();
                RequireCustomer(vkn);
                return JsonConvert.SerializeObject(Data.orders.Where(o => o.vkn == vkn).Select(o => new
                {
                    o.order_id, o.order_datetime, o.confirm_datetime, o.seq, o.product_name, o.counts, o.activation_datetime,
                }));
            }
        }

        public methodresult setOrderActivationDate(string vkn, int order_id, int seq, DateTime activationdate)
        {
            lock (Data)
            {
                RequireSession();
                var line = IsCustomer(vkn) ? Data.orders.FirstOrDefault(o => o.vkn == vkn && o.order_id == order_id && o.seq == seq) : null;
                if (line == null) return Error("Sipariş satırı bulunamadı (sipariş " + order_id + ", sıra " + seq + ")");
                var date = DateTime.SpecifyKind(activationdate.Kind == DateTimeKind.Utc ? activationdate.ToLocalTime() : activationdate, DateTimeKind.Unspecified);
                if (date.Date < DateTime.Today) return Error("Aktivasyon tarihi geçmiş bir gün olamaz");
                if (line.activation_datetime.Date < DateTime.Today) return Error("Bu ürün zaten aktifleşmiş, aktivasyon tarihi değiştirilemez");
                line.activation_datetime = date;
                return Ok("Aktivasyon tarihi " + date.ToString("dd.MM.yyyy") + " olarak kaydedildi");
            }
        }

        // ---- customer ----

        public string getCustomerDetail(string vkn)
        {
            lock (Data)
            {
                RequireSession();
                RequireCustomer(vkn);
                var account = Data.accounts.FirstOrDefault(a => a.vergi_no == vkn)
                    ?? throw Fault(EnumResultCodes.basarisiz, vkn + " vergi numaralı müşterinin hesabı yok");
                var detail = JObject.FromObject(account);
                detail.Remove("vergi_no");
                detail.AddFirst(new JProperty("taxnumber", account.vergi_no));
                return detail.ToString(Formatting.None);
            }
        }

        public methodresult changeCustomerData(string oldtaxnumber, string customernewdataasjson)
        {
            lock (Data)
            {
                RequireSession();
                if (!IsCustomer(oldtaxnumber)) return Error(oldtaxnumber + " vergi numaralı müşteri bulunamadı");
                string taxNumber, name;
                try
                {
                    var data = JObject.Parse(customernewdataasjson ?? "");
                    taxNumber = (string)data["taxnumber"];
                    name = (string)data["name"];
                }
                catch (JsonException ex) { return Error("Müşteri bilgisi okunamadı: " + ex.Message); }
                if (string.IsNullOrWhiteSpace(taxNumber)) return Error("Yeni vergi numarası verilmeli");

                foreach (var account in Data.accounts.Where(a => a.vergi_no == oldtaxnumber))
                {
                    account.vergi_no = taxNumber;
                    if (!string.IsNullOrWhiteSpace(name)) account.name = name;
                }
                foreach (var u in Data.users)
                    for (int i = 0; i < u.customers.Count; i++)
                        if (u.customers[i] == oldtaxnumber) u.customers[i] = taxNumber;
                foreach (var order in Data.orders.Where(o => o.vkn == oldtaxnumber)) order.vkn = taxNumber;
                foreach (var contract in Data.contracts.Where(c => c.customer_taxnumber == oldtaxnumber)) contract.customer_taxnumber = taxNumber;
                return Ok(oldtaxnumber + " vergi numaralı müşteri " + taxNumber + " olarak güncellendi");
            }
        }

        // ---- contracts ----

        public string getContractList(string vkn)
        {
            lock (Data)
            {
                RequireSession();
                RequireCustomer(vkn);
                return JsonConvert.SerializeObject(Data.contracts.Where(c => c.customer_taxnumber == vkn));
            }
        }

        public string getContractPdfContents(string vkn)
        {
            lock (Data)
            {
                RequireSession();
                RequireCustomer(vkn);
                return JsonConvert.SerializeObject(Data.contracts.Where(c => c.customer_taxnumber == vkn)
                    .Select(c => new { c.customercontractid, c.content }));
            }
        }

        public methodresult putIntegratorSignedContractPdf(string vkn, int customerContractId, string certificateSerial, byte[] customerSignedPdf)
        {
            lock (Data)
            {
                RequireSession();
                var contract = IsCustomer(vkn) ? Data.contracts.FirstOrDefault(c => c.customercontractid == customerContractId && c.customer_taxnumber == vkn) : null;
                if (contract == null) return Error(customerContractId + " numaralı sözleşme bulunamadı");
                if (contract.status > 10) return Error("Sözleşme zaten imzalanmış");
                string why = ContractSignature.Verify(customerSignedPdf, contract.content, certificateSerial);
                if (why != null) return Error(why);
                contract.status = 20;
                contract.statusdesc = "İmzalandı";
                contract.signedCms = customerSignedPdf;
                return Ok(contract.filename + " imzalandı");
            }
        }

        // ---- not supported by this stand-in ----

        public methodresult sendUBLInvoice(string hash, byte[] ublinvoicefilecontent) => throw Unsupported();
        public methodresult sendUBLInvoiceSigned(string hash, byte[] ublinvoicefilecontent) => throw Unsupported();
        public methodresult sendXLSInvoiceFile(string hash, byte[] excelinvoicefilecontent) => throw Unsupported();
        public methodresult sendTXTInvoiceFile(string hash, byte[] txtinvoicefilecontent) => throw Unsupported();
        public methodresult sendXMLInvoices(string hash, byte[] xmlinvoicefilecontent) => throw Unsupported();
        public invoiceresult[] getInvoicesSentByErpId(string vkn, string[] erpinvoiceids) => throw Unsupported();
        public invoiceresult[] getInvoicesSentByGibId(string vkn, string[] gibinvoiceids) => throw Unsupported();
        public invoiceresult[] getInvoicesSentByUUID(string vkn, string[] gibinvoiceuuids) => throw Unsupported();
        public invoiceresult[] getInvoicesSentByInvoiceDate(string vkn, string date1, string date2) => throw Unsupported();
        public invoiceresult[] getInvoicesSentByTrxDate(string vkn, string date1, string date2) => throw Unsupported();
        public invoiceresult[] getInvoicesReceivedByErpId(string vkn, string[] erpinvoiceids) => throw Unsupported();
        public invoiceresult[] getInvoicesReceivedByGibId(string vkn, string[] gibinvoiceids) => throw Unsupported();
        public invoiceresult[] getInvoicesReceivedByUUID(string vkn, string[] gibinvoiceuuids) => throw Unsupported();
        public invoiceresult[] getInvoicesReceivedByInvoiceDate(string vkn, string date1, string date2) => throw Unsupported();
        public invoiceresult[] getInvoicesReceivedByTrxDate(string vkn, string date1, string date2) => throw Unsupported();
        public methodresult acceptReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid) => throw Unsupported();
        public methodresult rejectReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid) => throw Unsupported();
        public methodresult returnReceivedInvoiceByUUID(string vkn, string gibinvoiceuuid, returnDetails[] returnedLineItems) => throw Unsupported();
        public string[] getGIBIdentifierList() => throw Unsupported();
        public string[] getCompanyList(GibAccountRequestType gibAccountRequestType, int[] accountstatuses) => throw Unsupported();
        public string getCompanyListJsonByEnum(GibAccountRequestType gibAccountRequestType, int[] accountstatuses) => throw Unsupported();
        public string getCompanyListJsonByString(string gibAccountRequestType, int[] accountstatuses) => throw Unsupported();
        public string[] getCompanyEInvoiceList(int[] gibstatuses) => throw Unsupported();
        public string[] getCompanyArchiveList(int[] archivestatuses) => throw Unsupported();
        public string[] getCompanyEArchiveList(int[] earchivestatuses) => throw Unsupported();
        public string[] getCompanyEDespatchList(int[] earchivestatuses) => throw Unsupported();
        public string[] getCompanyESEVoucherList(int[] earchivestatuses) => throw Unsupported();
        public string[] getCompanyEPReceiptList(int[] earchivestatuses) => throw Unsupported();
        public ERPGIBRelation[] getERPGIBrelation(string date1, string date2) => throw Unsupported();
        public string getCompanyEInvoiceListJson(int[] gibstatuses) => throw Unsupported();
        public string getCompanyArchiveListJson(int[] archivestatuses) => throw Unsupported();
        public string getCompanyEArchiveListJson(int[] earchivestatuses) => throw Unsupported();
        public string getCompanyEDespatchListJson(int[] earchivestatuses) => throw Unsupported();
        public string getCompanyESEVoucherListJson(int[] earchivestatuses) => throw Unsupported();
        public string getCompanyEPReceiptListJson(int[] earchivestatuses) => throw Unsupported();
        public byte[] getIntegratorSignedProcessAccountXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelAccountXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedProcessAccountXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public methodresult putCustomerSignedCancelAccountXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedProcessArchiveXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelArchiveXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedCancelArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedProcessEArchiveXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelEArchiveXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedProcessEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public methodresult putCustomerSignedCancelEArchiveXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedProcessEDespatchXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelEDespatchXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedProcessEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public methodresult putCustomerSignedCancelEDespatchXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedProcessESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelESEVoucherXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedProcessESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public methodresult putCustomerSignedCancelESEVoucherXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedProcessEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public byte[] getIntegratorSignedCancelEPReceiptXml(string vkn, string pkalias, string customerNameInCertificate) => throw Unsupported();
        public methodresult putCustomerSignedProcessEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public methodresult putCustomerSignedCancelEPReceiptXml(string vkn, string pkalias, byte[] customerSignedXml) => throw Unsupported();
        public byte[] getIntegratorSignedContractPdf(string vkn, int customerContractId, string customerNameInCertificate) => throw Unsupported();
    }
}
