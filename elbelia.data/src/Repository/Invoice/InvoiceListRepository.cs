/*
 * Serves one user a paged, sorted and filtered list of invoices from the allinvoicesview view, and
 * lets that user mark or unmark every invoice a filter selects. Callers use InvoiceListEntity
 * property names. ConvertSortExpressions2OrderBy and ConvertFilterExpressions2Where rewrite those
 * names into column names and into System.Linq.Dynamic.Core strings, which GetInvoiceList,
 * MarkInvoices and UnMarkInvoices pass to OrderBy and Where. The UserId set in the constructor is
 * shared by all of these methods: it decides which rows count as read or marked, both in the
 * filter text and in DataToEntity. Read and mark state is kept per invoice as comma-delimited user
 * id lists, and marking also keeps invoicesmarked rows in step, all inside one transaction per
 * call.
 */
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.Invoice;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Xml.XPath;
using elbelia.common.Enums;

namespace elbelia.data.Repository.Invoice
{
    /// <summary>
    /// Reads rows of the allinvoicesview view and turns them into InvoiceListEntity objects. Writes
    /// go to the effe_invoices and invoicesmarked tables instead.
    /// </summary>
    public class InvoiceListRepository : BaseRepositoryWithEntity<Context.allinvoicesview, entity.Invoice.InvoiceListEntity>
    {
        #region Properties

        /// <summary>
        /// One logger is shared by every instance. DataToEntity and the mark and unmark actions
        /// write their errors and traces to it.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion


        /// <summary>
        /// Every query and action below works on behalf of this user. The id decides the read and
        /// mark flags and which invoicesmarked rows are touched.
        /// </summary>
        public InvoiceListRepository(int userId)
        {
            UserId = userId;
        }


        #region CRUD Methods

        /// <summary>
        /// Returns one page of invoices. totalCount receives the number of rows that match the
        /// filter before paging, so the caller can build its pager. sortExpressions entries look
        /// like "InvoiceDate DESC", and filterExpression is a Dynamic LINQ predicate written with
        /// entity property names.
        /// </summary>
        public List<InvoiceListEntity> GetInvoiceList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            // Always yields at least the default creation-date key, so the Skip below always runs
            // on an ordered query.
            string orderby = ConvertSortExpressions2OrderBy(sortExpressions);
            // A null or empty filter becomes the active-only filter, so an unfiltered call still
            // hides inactive rows.
            string where = ConvertFilterExpressions2Where(filterExpression);

            // This setting stays on the shared context after the method returns. It is not set
            // back here, so later work on the same context also runs without automatic change
            // detection.
            EFaturaContext.Configuration.AutoDetectChangesEnabled = false;
            // Both the count and the page are built from this one query, so they always use the
            // same filter.
            var data = EFaturaContext.allinvoicesview.AsQueryable().Where(where);
            // This runs as a separate COUNT query before the page query.
            totalCount = data.Count();
            // A start index past the last matching row falls back to the first page rather than
            // returning an empty list. Example: with 25 matches and startRowIndex 30, 25 < 31, so
            // the first page is returned. With startRowIndex 24, 25 < 25 is false, so the last row
            // is returned.
            if (totalCount < startRowIndex + 1)
            {
                // Only the local copy is reset. The caller is not told that a different page came
                // back.
                startRowIndex = 0;
            }
            // Ordering has to come before Skip and Take so that paging is stable between calls.
            // The trailing creation-date key breaks ties.
            var EntityDatas = data.OrderBy(orderby).Skip(startRowIndex).Take(maximumRows).ToList();
            // DataToEntities from the base class turns the fetched rows into InvoiceListEntity
            // objects.
            return DataToEntities(EntityDatas);
        }

        /// <summary>
        /// Joins the translated sort keys with commas into one Dynamic LINQ OrderBy string.
        /// Example: ["InvoiceAmount DESC"] gives "tutar DESC,currencycode DESC,insert_datetime
        /// DESC". An empty list gives "insert_datetime DESC". A null list throws when the default
        /// key is added. The default key is appended to the caller's own list, so a reused list
        /// grows by one entry per call.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            #region Description
            // Kullanıcı orderby parametrelerin gönderirken efe_invoices tablosunda geçen kolon isminden gönderiyor.
            // Ancak bütün değerleri almadığımız için sorgudan hangi tabloya alias verdiysek onu gönderiyoruz.
            #endregion

            List<string> newList = new List<string>();

            // Default Sort
            sortExpressions.Add("CreationDate DESC");

            // Output keys keep the caller's order, with the appended default always last.
            foreach (var expression in sortExpressions)
            {
                // Matching is exact and case-sensitive. Only one space may separate the name from
                // the upper-case ASC or DESC, so "Id asc" or "Id  ASC" falls through to the
                // default branch and is dropped.
                switch (expression)
                {
                    case "Id ASC":
                    case "Id DESC":
                        // Replace rewrites only the property name and keeps the direction, so "Id
                        // ASC" becomes "dbid ASC".
                        newList.Add(expression.Replace("Id", "dbid"));
                        break;
                    case "InvoiceID ASC":
                    case "InvoiceID DESC":
                        newList.Add(expression.Replace("InvoiceID", "faturano"));
                        break;
                    case "InvoiceUUID ASC":
                    case "InvoiceUUID DESC":
                        newList.Add(expression.Replace("InvoiceUUID", "uuid"));
                        break;
                    case "DirectionId ASC":
                    case "DirectionId DESC":
                        newList.Add(expression.Replace("DirectionId", "cust_supp"));
                        break;
                    case "Direction ASC":
                    case "Direction DESC":
                        newList.Add(expression.Replace("Direction", "cust_supp_desc"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        newList.Add(expression.Replace("CompanyName", "company_desc"));
                        break;
                    case "CompanyTaxNumber ASC":
                    case "CompanyTaxNumber DESC":
                        newList.Add(expression.Replace("CompanyTaxNumber", "company_taxnumber"));
                        break;
                    case "CompanyAlias ASC":
                    case "CompanyAlias DESC":
                        newList.Add(expression.Replace("CompanyAlias", "company_alias"));
                        break;
                    case "SupplierName ASC":
                    case "SupplierName DESC":
                        newList.Add(expression.Replace("SupplierName", "supplier_desc"));
                        break;
                    case "SupplierTaxNumber ASC":
                    case "SupplierTaxNumber DESC":
                        newList.Add(expression.Replace("SupplierTaxNumber", "supplier_taxnumber"));
                        break;
                    case "SupplierAlias ASC":
                    case "SupplierAlias DESC":
                        newList.Add(expression.Replace("SupplierAlias", "supplier_alias"));
                        break;
                    // One amount sort gives two keys, amount and then currency code, both in the
                    // caller's direction.
                    case "InvoiceAmount ASC":
                    case "InvoiceAmount DESC":
                        newList.Add(expression.Replace("InvoiceAmount", "tutar"));
                        newList.Add(expression.Replace("InvoiceAmount", "currencycode"));
                        break;
                    case "InvoiceDate ASC":
                    case "InvoiceDate DESC":
                        newList.Add(expression.Replace("InvoiceDate", "tarih"));
                        break;
                    case "InvoiceStatus ASC":
                    case "InvoiceStatus DESC":
                        newList.Add(expression.Replace("InvoiceStatus", "status_desc"));
                        break;
                    case "ErpReference ASC":
                    case "ErpReference DESC":
                        newList.Add(expression.Replace("ErpReference", "erpinvref"));
                        break;
                    case "DespatchReference ASC":
                    case "DespatchReference DESC":
                        newList.Add(expression.Replace("DespatchReference", "despatchref"));
                        break;
                    case "DespatchDate ASC":
                    case "DespatchDate DESC":
                        newList.Add(expression.Replace("DespatchDate", "despatchdate"));
                        break;
                    case "InvoiceScenario ASC":
                    case "InvoiceScenario DESC":
                        newList.Add(expression.Replace("InvoiceScenario", "senario_desc"));
                        break;
                    case "EnvelopeUUID ASC":
                    case "EnvelopeUUID DESC":
                        newList.Add(expression.Replace("EnvelopeUUID", "envelopeuuid"));
                        break;
                    case "EnvelopeDate ASC":
                    case "EnvelopeDate DESC":
                        newList.Add(expression.Replace("EnvelopeDate", "envelope_insert_datetime"));
                        break;
                    case "EnvelopeStatus ASC":
                    case "EnvelopeStatus DESC":
                        newList.Add(expression.Replace("EnvelopeStatus", "envstatus_desc"));
                        break;
                    case "SystemEnvelopeUUID ASC":
                    case "SystemEnvelopeUUID DESC":
                        newList.Add(expression.Replace("SystemEnvelopeUUID", "envelope_sysenv_uuid"));
                        break;
                    case "SystemEnvelopeEnvelopeDate ASC":
                    case "SystemEnvelopeEnvelopeDate DESC":
                        newList.Add(expression.Replace("SystemEnvelopeEnvelopeDate", "envelope_sysenv_envelopedate"));
                        break;
                    case "AccountingReference ASC":
                    case "AccountingReference DESC":
                        newList.Add(expression.Replace("AccountingReference", "accountrefno"));
                        break;
                    case "WorkflowStatus ASC":
                    case "WorkflowStatus DESC":
                        newList.Add(expression.Replace("WorkflowStatus", "workflow_status_desc"));
                        break;
                    // The default key lands here too. A caller who already sent "CreationDate
                    // DESC" therefore ends up with the same key twice, which changes nothing in
                    // the result.
                    case "CreationDate ASC":
                    case "CreationDate DESC":
                        newList.Add(expression.Replace("CreationDate", "insert_datetime"));
                        break;
                    case "RespEnvelopeUUID ASC":
                    case "RespEnvelopeUUID DESC":
                        newList.Add(expression.Replace("RespEnvelopeUUID", "enveloperespuuid"));
                        break;
                    case "RespEnvelopeDate ASC":
                    case "RespEnvelopeDate DESC":
                        newList.Add(expression.Replace("RespEnvelopeDate", "enveloperesp_envelopedate"));
                        break;
                    case "RespEnvelopeStatus ASC":
                    case "RespEnvelopeStatus DESC":
                        newList.Add(expression.Replace("RespEnvelopeStatus", "envrespstatus_desc"));
                        break;
                    case "SystemRespEnvelopeUUID ASC":
                    case "SystemRespEnvelopeUUID DESC":
                        newList.Add(expression.Replace("SystemRespEnvelopeUUID", "envresp_sysenv_uuid"));
                        break;
                    case "SystemRespEnvelopeDate ASC":
                    case "SystemRespEnvelopeDate DESC":
                        newList.Add(expression.Replace("SystemRespEnvelopeDate", "envresp_sysenv_envelopedate"));
                        break;
                    case "IsActive ASC":
                    case "IsActive DESC":
                        newList.Add(expression.Replace("IsActive", "active_flag"));
                        break;
                    case "IsEArchiveInvoice ASC":
                    case "IsEArchiveInvoice DESC":
                        newList.Add(expression.Replace("IsEArchiveInvoice", "earchive_flag"));
                        break;
                    // Unknown or misspelled keys are skipped silently rather than raising an
                    // error. An all-unknown list still sorts by the default key.
                    default:
                        break;
                }
            }

            // newList is never empty, because the default key always maps, so the OrderBy string
            // is never blank.
            return String.Join(",", newList.ToArray());
        }

        /// <summary>
        /// Rewrites a caller's Dynamic LINQ predicate, written with entity property names, into one
        /// on the view's columns. The same result feeds Where on allinvoicesview in GetInvoiceList
        /// and on effe_invoices in MarkInvoices and UnMarkInvoices, so the rewritten names must
        /// exist on both.
        /// </summary>
        private string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // Default Filter
            if (string.IsNullOrEmpty(filterExpressions))
            {
                // The default is written in entity terms so that the chain below rewrites it into
                // the active_flag test like any other input.
                filterExpressions = "IsActive = true";
            }



            // The ReplaceWCI calls run in this order, each on the output of the one before, so an
            // earlier pattern can change text that a later pattern looks for. Keep that in mind
            // when adding or reordering names. The Read and Mark entries turn a boolean test into
            // a search of the comma-delimited id list for the current user, wrapped in commas so
            // that user 7 matches ",7," and not 17 or 70. Example: with UserId 7, "Read = true"
            // becomes (useridsread.Contains(",7,")). The false forms also match rows whose list is
            // null. Flag properties become comparisons of a numeric column with 1 or 0.
            string newFilterExpressions = filterExpressions.ReplaceWCI("Id", "dbid")
                                                           .ReplaceWCI("InvoiceID", "faturano")
                                                           .ReplaceWCI("InvoiceUUID", "uuid")
                                                           .ReplaceWCI("DirectionId", "cust_supp")
                                                           .ReplaceWCI("Direction", "cust_supp_desc")
                                                           .ReplaceWCI("CompanyId", "company_id")
                                                           .ReplaceWCI("CompanyName", "company_desc")
                                                           .ReplaceWCI("CompanyTaxNumber", "company_taxnumber")
                                                           .ReplaceWCI("CompanyAlias", "company_alias")
                                                           .ReplaceWCI("SupplierId", "supplier_id")
                                                           .ReplaceWCI("SupplierName", "supplier_desc")
                                                           .ReplaceWCI("SupplierTaxNumber", "supplier_taxnumber")
                                                           .ReplaceWCI("SupplierAlias", "supplier_alias")
                                                           .ReplaceWCI("CreationDate", "invoice_insert_datetime")
                                                           .ReplaceWCI("InvoiceAmount", "tutar")
                                                           .ReplaceWCI("CurrencyCode", "currencycode")
                                                           .ReplaceWCI("InvoiceDate", "tarih")
                                                           .ReplaceWCI("InvoiceStatusId", "status")
                                                           .ReplaceWCI("InvoiceStatus", "status_desc")
                                                           .ReplaceWCI("ErpReference", "erpinvref")
                                                           .ReplaceWCI("DespatchReference", "despatchref")
                                                           .ReplaceWCI("DespatchDate", "despatchdate")
                                                           .ReplaceWCI("InvoiceScenarioId", "senario_id")
                                                           .ReplaceWCI("InvoiceScenario", "senario_desc")
                                                           .ReplaceWCI("GIBInvoiceTypeId", "gib_invoice_type")
                                                           .ReplaceWCI("GIBInvoiceType", "gib_invoice_type_desc")
                                                           .ReplaceWCI("EnvelopeId", "envelope_id")
                                                           .ReplaceWCI("EnvelopeUUID", "envelopeuuid")
                                                           .ReplaceWCI("EnvelopeDate", "envelope_insert_datetime")
                                                           .ReplaceWCI("EnvelopeStatusId", "envstatus")
                                                           .ReplaceWCI("EnvelopeStatus", "envstatus_desc")
                                                           .ReplaceWCI("AccountingReference", "accountrefno")
                                                           .ReplaceWCI("WorkflowStatusId", "workflow_status")
                                                           .ReplaceWCI("AccountingReference", "accountrefno")
                                                           .ReplaceWCI("CreationDate", "invoice_insert_datetime")
                                                           .ReplaceWCI("SystemEnvelopeId", "envelope_sysenv_id")
                                                           .ReplaceWCI("SystemEnvelopeUUID", "envelope_sysenv_uuid")
                                                           .ReplaceWCI("SystemEnvelopeEnvelopeDate", "envelope_sysenv_envelopedate")
                                                           .ReplaceWCI("RespEnvelopeId", "enveloperesp_id")
                                                           .ReplaceWCI("RespEnvelopeUUID", "enveloperespuuid")
                                                           .ReplaceWCI("RespEnvelopeDate", "enveloperesp_envelopedate")
                                                           .ReplaceWCI("RespEnvelopeStatusId", "envrespstatus")
                                                           .ReplaceWCI("RespEnvelopeStatus", "envrespstatus_desc")
                                                           .ReplaceWCI("SystemRespEnvelopeId", "envresp_sysenv_id")
                                                           .ReplaceWCI("SystemRespEnvelopeUUID", "envresp_sysenv_uuid")
                                                           .ReplaceWCI("SystemRespEnvelopeEnvelopeDate", "envresp_sysenv_envelopedate")
                                                           .ReplaceWCI("Read = true", string.Format("(useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read=true", string.Format("(useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read = True", string.Format("(useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read=True", string.Format("(useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read = false", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read=false", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read = False", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Read=False", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark = true", string.Format("(useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark=true", string.Format("(useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark = True", string.Format("(useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark=True", string.Format("(useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark = false", string.Format("(useridsmarked == null || not useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark=false", string.Format("(useridsmarked == null || not useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark = False", string.Format("(useridsmarked == null || not useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("Mark=False", string.Format("(useridsmarked == null || not useridsmarked.Contains(\",{0},\"))", this.UserId))
                                                           .ReplaceWCI("IsActive = true", "active_flag = 1")
                                                           .ReplaceWCI("IsActive = false", "active_flag = 0")
                                                           .ReplaceWCI("IsActive=true", "active_flag = 1")
                                                           .ReplaceWCI("IsActive=false", "active_flag = 0")
                                                           .ReplaceWCI("IsActive = True", "active_flag = 1")
                                                           .ReplaceWCI("IsActive = False", "active_flag = 0")
                                                           .ReplaceWCI("IsActive=True", "active_flag = 1")
                                                           .ReplaceWCI("IsActive=False", "active_flag = 0")
                                                           .ReplaceWCI("IsArchive = true", "archive_flag = 1")
                                                           .ReplaceWCI("IsArchive = false", "archive_flag = 0")
                                                           .ReplaceWCI("IsArchive=true", "archive_flag = 1")
                                                           .ReplaceWCI("IsArchive=false", "archive_flag = 0")
                                                           .ReplaceWCI("IsArchive = True", "archive_flag = 1")
                                                           .ReplaceWCI("IsArchive = False", "archive_flag = 0")
                                                           .ReplaceWCI("IsArchive=True", "archive_flag = 1")
                                                           .ReplaceWCI("IsArchive=False", "archive_flag = 0")
                                                           .ReplaceWCI("IsEArchiveInvoice = true", "earchive_flag = 1")
                                                           .ReplaceWCI("IsEArchiveInvoice = false", "earchive_flag = 0")
                                                           .ReplaceWCI("IsEArchiveInvoice=true", "earchive_flag = 1")
                                                           .ReplaceWCI("IsEArchiveInvoice=false", "earchive_flag = 0")
                                                           .ReplaceWCI("IsEArchiveInvoice = True", "earchive_flag = 1")
                                                           .ReplaceWCI("IsEArchiveInvoice = False", "earchive_flag = 0")
                                                           .ReplaceWCI("IsEArchiveInvoice=True", "earchive_flag = 1")
                                                           .ReplaceWCI("IsEArchiveInvoice=False", "earchive_flag = 0");



            // The rewritten string is not checked here. A name that maps to no column shows up
            // only when Dynamic LINQ parses it in the caller.
            return newFilterExpressions;
        }

        #endregion

        #region Entity Methods

        /// <summary>
        /// Maps one view row to an entity for the current user. Nullable id, amount and status
        /// columns fall back to 0, and nullable dates are copied as they are.
        /// </summary>
        protected override InvoiceListEntity DataToEntity(allinvoicesview dataClass)
        {
            // InvoiceDate and CreationDate read .Value, so a row with a null tarih or
            // invoice_insert_datetime throws here and reaches the catch below, as does any other
            // mapping failure.
            try
            {
                // An empty accountrefno becomes the fixed text "yapıldı", while null stays null.
                // Read and Mark use the same comma-wrapped id search as the filter, so a row shows
                // as read exactly when a "Read = true" filter would select it. UserResponse casts
                // response_type to InvoiceResponseType and takes its description, or gives "" when
                // it is null. UserResponseUser is "" when response_userid is null, even if
                // response_user holds text.
                var entity = new InvoiceListEntity()
                {
                    Id = dataClass.dbid,
                    InvoiceID = dataClass.faturano,
                    InvoiceUUID = dataClass.uuid,
                    DirectionId = dataClass.cust_supp,
                    Direction = dataClass.cust_supp_desc,
                    CompanyId = dataClass.company_id == null ? 0 : dataClass.company_id.Value,
                    CompanyName = dataClass.company_desc,
                    CompanyTaxNumber = dataClass.company_taxnumber,
                    CompanyAlias = dataClass.company_alias,
                    SupplierId = dataClass.supplier_id == null ? 0 : dataClass.supplier_id.Value,
                    SupplierName = dataClass.supplier_desc,
                    SupplierTaxNumber = dataClass.supplier_taxnumber,
                    SupplierAlias = dataClass.supplier_alias,
                    InvoiceAmount = dataClass.tutar == null ? 0 : dataClass.tutar.Value,
                    CurrencyCode = dataClass.currencycode,
                    InvoiceDate = dataClass.tarih.Value,
                    CreationDate = dataClass.invoice_insert_datetime.Value,
                    InvoiceStatusId = dataClass.status,
                    InvoiceStatus = dataClass.status_desc,
                    ErpReference = dataClass.erpinvref,
                    DespatchReference = dataClass.despatchref,
                    DespatchDate = dataClass.despatchdate == null ? null : dataClass.despatchdate,
                    InvoiceScenarioId = dataClass.senario_id == null ? 0 : dataClass.senario_id.Value,
                    InvoiceScenario = dataClass.senario_desc,
                    GIBInvoiceTypeId = Tools.IsItNumber(dataClass.gib_invoice_type),
                    GIBInvoiceType = dataClass.gib_invoice_type_desc,
                    AccountingReference = dataClass.accountrefno == null ? null : dataClass.accountrefno.Length == 0 ? "yapıldı" : dataClass.accountrefno,
                    LastErrorMessage = dataClass.lasterrormsg,
                    NegativeResponseReason = dataClass.reason,
                    Processed = dataClass.processed,
                    WorkflowStatusId = dataClass.workflow_status == null ? 0 : dataClass.workflow_status.Value,
                    WorkflowStatus = dataClass.workflow_status_desc,
                    EnvelopeId = dataClass.envelope_id == null ? 0 : dataClass.envelope_id.Value,
                    EnvelopeUUID = dataClass.envelopeuuid,
                    EnvelopeDate = dataClass.envelopedate,
                    EnvelopeInsertDate = dataClass.envelope_insert_datetime,
                    EnvelopeStatusId = dataClass.envstatus == null ? 0 : dataClass.envstatus.Value,
                    EnvelopeStatus = dataClass.envstatus_desc,
                    SystemEnvelopeId = dataClass.envelope_sysenv_id == null ? 0 : dataClass.envelope_sysenv_id.Value,
                    SystemEnvelopeUUID = dataClass.envelope_sysenv_uuid,
                    SystemEnvelopeEnvelopeDate = dataClass.envelope_sysenv_envelopedate,
                    SystemEnvelopeInsertDate = dataClass.envelope_sysenv_insert_datetime,
                    SystemEnvelopeStatusId = dataClass.envelope_sysenv_envstatus == null ? 0 : dataClass.envelope_sysenv_envstatus.Value,
                    SystemEnvelopeStatus = dataClass.envelope_sysenv_envstatus_desc,
                    RespEnvelopeId = dataClass.enveloperesp_id == null ? 0 : dataClass.enveloperesp_id.Value,
                    RespEnvelopeUUID = dataClass.enveloperespuuid,
                    RespEnvelopeDate = dataClass.enveloperesp_envelopedate,
                    RespEnvelopeInsertDate = dataClass.enveloperesp_insert_datetime,
                    RespEnvelopeStatusId = dataClass.envrespstatus == null ? 0 : dataClass.envrespstatus.Value,
                    RespEnvelopeStatus = dataClass.envrespstatus_desc,
                    SystemRespEnvelopeId = dataClass.envresp_sysenv_id == null ? 0 : dataClass.envresp_sysenv_id.Value,
                    SystemRespEnvelopeUUID = dataClass.envresp_sysenv_uuid,
                    SystemRespEnvelopeDate = dataClass.envresp_sysenv_envelopedate,
                    SystemRespEnvelopeInsertDate = dataClass.envresp_sysenv_insert_datetime,
                    SystemRespEnvelopeStatusId = dataClass.envresp_sysenv_envstatus == null ? 0 : dataClass.envresp_sysenv_envstatus.Value,
                    SystemRespEnvelopeStatus = dataClass.envresp_sysenv_envstatus_desc,
                    Read = (dataClass.useridsread == null ? false : dataClass.useridsread.Contains("," + this.UserId.ToString() + ",")),
                    Mark = (dataClass.useridsmarked == null ? false : dataClass.useridsmarked.Contains("," + this.UserId.ToString() + ",")),
                    IsActive = dataClass.active_flag == 1,
                    IsArchive = dataClass.archive_flag == 1,
                    UserId = dataClass.update_user,
                    UserName = dataClass.title,
                    UserResponseId = dataClass.response_type,
                    UserResponse = dataClass.response_type == null ? "" : ((InvoiceResponseType)dataClass.response_type.Value).ToDescription(),
                    UserResponseDate = dataClass.response_datetime,
                    UserResponseUser = dataClass.response_userid == null ? "" : dataClass.response_user,
                    IsEArchiveInvoice = dataClass.earchive_flag == 1
                };
                // The object is built in one initializer, so a failure on any field leaves no
                // half-filled entity behind.
                return entity;
            }
            catch (Exception ex)
            {
                // The failing row is serialised to JSON and logged with the exception, so the
                // offending values can be seen without re-running the query.
                Tools.logError(logger, string.Format("InvoiceListEntity DataToEntity   exception:{0}\\ndataClass={1}", ex.ToString(), dataClass.ToJSONString()), UserId);
                // A bare throw keeps the original stack trace, and the whole listing call fails
                // instead of skipping the row.
                throw;
            }
        }

        #endregion


        #region Invoices Actions

        /// <summary>
        /// Adds the current user to the mark list of every effe_invoices row that matches the
        /// filter. It also makes sure an invoicesmarked row exists for each one, inside one
        /// transaction. It returns NoDataFound when nothing matches, EntityUpdateFail on the first
        /// per-invoice error and SuccessfulServerOperation otherwise. A null or empty filter marks
        /// every active invoice.
        /// </summary>
        public DataOperation MarkInvoices(string filterExpression)
        {
            // This goes through the same rewrite as the list, so the caller can use the filter
            // that produced the list on screen.
            string where = ConvertFilterExpressions2Where(filterExpression);
            // The translated filter is traced before any database work, with 0 passed instead of
            // the user id.
            Tools.logTrace(logger, string.Format("* filter:{0}", where), 0);

            // Taken once, so all invoicesmarked rows inserted in one call share the same
            // timestamp.
            DateTime date = DateTime.Now;
            // The flag is raised for the span of the transaction the code opens itself. Each
            // return path below sets it back to false.
            EFRegistration.SuspendExecutionStrategy = true;
            // Every SaveChanges in the loop joins this transaction, so nothing is visible to
            // others until Commit.
            using (var transaction = EFaturaContext.Database.BeginTransaction()) //transaction başlatılır
            {
                // Filtreye göre faturaları al.
                List<effe_invoices> invoices = EFaturaContext.effe_invoices.AsQueryable().Where(where).ToList();

                // Eğer faturalar boş ise işlemi sonlandır.
                if (invoices.Count() == 0)
                {
                    // The flag is reset before returning. Leaving the using block then disposes
                    // the transaction without a commit, and nothing has been written at that
                    // point.
                    EFRegistration.SuspendExecutionStrategy = false;
                    // A filter that matches nothing is reported separately from a failure.
                    return DataOperation.NoDataFound;
                }

                // Filtreyle gelen bütün faturaları dönerek marklama işlemini yap
                foreach (var inv in invoices)
                {
                    // The try covers one invoice at a time. The query above is outside it, so an
                    // unparsable filter propagates to the caller instead of returning
                    // EntityUpdateFail.
                    try
                    {
                        // The id is wrapped in commas to match the format searched by the filter
                        // and by DataToEntity.
                        string u = "," + this.UserId.ToString() + ",";
                        // The id is appended only when it is missing, so marking twice does not
                        // repeat it.
                        if (inv.useridsmarked == null || inv.useridsmarked.Contains(u) == false)
                        {
                            // Concatenation with a null list gives just the wrapped id. Example:
                            // null plus ",7," gives ",7,". A list of ",3," gives ",3,,7,", which
                            // still contains ",7,".
                            inv.useridsmarked = inv.useridsmarked + u;
                        }

                        // This looks for an existing row for this invoice and user, so repeated
                        // calls do not insert duplicate rows.
                        var im = EFaturaContext.invoicesmarked.Where(t => t.invoiceid == inv.dbid && t.userid == this.UserId).ToList();
                        // Unmarked rows have their userid changed to -1, so they never match here
                        // and a fresh row is inserted.
                        if (im.Count==0)
                        {
                            // The invoicesmarked row records the invoice, the user and the shared
                            // call time.
                            var Mark = new invoicesmarked();
                            Mark.invoiceid = inv.dbid;
                            Mark.userid = this.UserId;
                            Mark.insert_datetime = date;
                            EFaturaContext.invoicesmarked.Add(Mark);
                        }
                        // Each invoice is saved on its own. An error is therefore tied to the
                        // invoice that caused it, while all earlier saves still wait on the same
                        // transaction.
                        EFaturaContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        // Disposing an uncommitted transaction rolls back all invoices saved so
                        // far in this call, not just the one that failed.
                        transaction.Dispose(); // Hata yakalanırsa transaction kapat
                        EFRegistration.SuspendExecutionStrategy = false;
                        Tools.logError(logger, ex, UserId);
                        // Returns at the first failure. The invoices after it are not processed.
                        return DataOperation.EntityUpdateFail;
                    }
                }
                // Reached only when every invoice saved without error, so the whole filter is
                // marked or none of it is.
                transaction.Commit(); // Her şey doğru gittiği taktirde commit et.
            }
            // Reset on the success path after the transaction has been committed and disposed.
            EFRegistration.SuspendExecutionStrategy = false;
            return DataOperation.SuccessfulServerOperation;
        }

        /// <summary>
        /// Removes the current user's mark from every effe_invoices row that matches the filter,
        /// inside one transaction, with the same return codes and rollback rules as MarkInvoices.
        /// invoicesmarked rows are not deleted. They are moved off the user, so they stop matching
        /// that user.
        /// </summary>
        public DataOperation UnMarkInvoices(string filterExpression)
        {
            // Same filter rewrite and the same active-only default as for marking.
            string where = ConvertFilterExpressions2Where(filterExpression);
            // One timestamp is stamped on every invoicesmarked row detached in this call.
            DateTime date = DateTime.Now;
            // Raised for the span of the transaction opened below. Each return path resets it.
            EFRegistration.SuspendExecutionStrategy = true;
            using (var transaction = EFaturaContext.Database.BeginTransaction()) //transaction başlatılır
            {
                // Filtreye göre faturaları al.
                List<effe_invoices> invoices = EFaturaContext.effe_invoices.AsQueryable().Where(where).ToList();

                // Eğer faturalar boş ise işlemi sonlandır.
                if (invoices.Count() == 0)
                {
                    // Nothing has been written yet, so returning without a commit loses nothing.
                    EFRegistration.SuspendExecutionStrategy = false;
                    return DataOperation.NoDataFound;
                }

                // Filtreyle gelen bütün faturaları dönerek marklama kaldırma işlemini yap
                foreach (var inv in invoices)
                {
                    // The try covers one invoice at a time. Any exception rolls back the whole
                    // call through the catch below.
                    try
                    {
                        // The comma-wrapped form is the one that MarkInvoices appends.
                        string u = "," + this.UserId.ToString() + ",";
                        // A null list means the user has no mark on this invoice, so it is left
                        // unchanged.
                        if (inv.useridsmarked != null)
                        {
                            // Replace removes every occurrence of the wrapped id. Example: ",7,"
                            // becomes "", which the filter still treats as not marked.
                            inv.useridsmarked = inv.useridsmarked.Replace(u, "");
                        }
                        // Every row for this invoice and user is detached, including any
                        // duplicates.
                        var im = EFaturaContext.invoicesmarked.Where(t => t.invoiceid == inv.dbid && t.userid == this.UserId).ToList();
                        foreach (var m in im)
                        {
                            // Setting the userid to -1 keeps the row but takes it out of every
                            // lookup by invoice and user, including the existence check in
                            // MarkInvoices.
                            m.userid = -1;
                            m.insert_datetime = date;
                        }
                        // The list change and the detached rows are saved together for each
                        // invoice, inside the open transaction.
                        EFaturaContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        // Rolls back every invoice unmarked so far in this call, then resets the
                        // flag and reports the failure.
                        transaction.Dispose(); // Hata yakalanırsa transaction kapat
                        EFRegistration.SuspendExecutionStrategy = false;
                        Tools.logError(logger, ex, UserId);
                        return DataOperation.EntityUpdateFail;
                    }
                }
                // Commits only after every matching invoice was processed without error.
                transaction.Commit(); // Her şey doğru gittiği taktirde commit et.
            }
            // Reset on the success path, matching the early-return and error paths above.
            EFRegistration.SuspendExecutionStrategy = false;
            return DataOperation.SuccessfulServerOperation;
        }

        #endregion

    }
}
