/*
 * Serves paged, sorted and filtered rows of an invoice report read from the allinvoicesview view
 * and turns each row into an InvoiceAccountReportEntity. GetInvoiceAccountReportList is the entry
 * point: it rewrites the caller's sort list and filter text from entity property names into view
 * column names, runs them as Dynamic LINQ against the context, counts the matches, and then takes
 * one page. Each row of that page goes through DataToEntity, which runs a second grouped query
 * against allinvoicesviewwithtax to add per-rate tax totals. The UserId given to the constructor
 * is the only per-instance state; the filter rewrite puts it into read-state conditions, and error
 * logs carry it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Data.Entity;
using NLog;

using elbelia.data.Context;
using elbelia.data.entity;

using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.entity.Invoice;

namespace elbelia.data.Repository.Invoice
{
    /// <summary>
    /// Repository bound to one user: the UserId it holds decides what the Read filter matches, so
    /// an instance should not be shared between users.
    /// </summary>
    public class InvoiceAccountReportRepository : BaseRepositoryWithEntity<allinvoicesview, InvoiceAccountReportEntity>
    {
        /// <summary>
        /// One logger shared by every instance; it is used only by the error path in DataToEntity.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The id stored here is read later by ConvertFilterExpressions2Where and by the error log,
        /// so it must be set before any query runs.
        /// </summary>
        public InvoiceAccountReportRepository(int userId)
        {
            this.UserId = userId;
        }

        /// <summary>
        /// Returns one page of report entities and writes the full match count to totalCount, so a
        /// grid can show page numbers; startRowIndex is zero-based.
        /// </summary>
        public List<InvoiceAccountReportEntity> GetInvoiceAccountReportList(int startRowIndex, int maximumRows, List<String> sortExpressions, String filterExpression, ref int totalCount)
        {
            // Sort and filter text arrive in entity property names; both are mapped to view column
            // names before Dynamic LINQ parses them.
            String orderby = ConvertSortExpressions2OrderBy(sortExpressions);
            String where = ConvertFilterExpressions2Where(filterExpression);

            // Turns off automatic change detection on the shared context for the rest of its life,
            // not only for this query; the view rows are only read here.
            EFaturaContext.Configuration.AutoDetectChangesEnabled = false;
            // Where takes the filter as a Dynamic LINQ string, so any name that the rewrite leaves
            // unmapped only fails when the expression is parsed.
            var result = from fa in EFaturaContext.allinvoicesview.Where(@where).AsQueryable()
                         select fa;
            // The count runs as its own query on the filtered set, before ordering and paging.
            totalCount = result.Count();
            // A start row past the last match falls back to the first page. With 25 matches and
            // startRowIndex 30, 25 < 31, so the page starts at 0; with startRowIndex 24, 25 < 25
            // is false and the last row comes back.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }
            // Only this single page is materialized; each of its rows then costs one more query in
            // DataToEntity.
            var temp = result.OrderBy(orderby).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(temp);
        }

        /// <summary>
        /// Builds a Dynamic LINQ order-by string by matching each item exactly, case and single
        /// space included, against "Name ASC" or "Name DESC". Items that match no case are dropped
        /// without error.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortList = new List<string>();
            // Appends CreationDate ASC to the caller's own list, so every ordering ends on
            // insert_datetime and rows that tie on the requested keys keep a stable order. An
            // empty list gives just "insert_datetime ASC".
            sortExpressions.Add("CreationDate ASC");
            foreach (String sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "Id ASC":
                    case "Id DESC":
                        // Replace swaps only the property name and keeps the direction, so "Id
                        // DESC" becomes "dbid DESC".
                        sortList.Add(sortExpression.Replace("Id", "dbid"));
                        break;
                    case "InvoiceID ASC":
                    case "InvoiceID DESC":
                        sortList.Add(sortExpression.Replace("InvoiceID", "faturano"));
                        break;
                    case "InvoiceUUID ASC":
                    case "InvoiceUUID DESC":
                        sortList.Add(sortExpression.Replace("InvoiceUUID", "uuid"));
                        break;
                    case "Direction ASC":
                    case "Direction DESC":
                        sortList.Add(sortExpression.Replace("Direction", "cust_supp_desc"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        sortList.Add(sortExpression.Replace("CompanyName", "company_desc"));
                        break;
                    case "CompanyTaxNumber ASC":
                    case "CompanyTaxNumber DESC":
                        sortList.Add(sortExpression.Replace("CompanyTaxNumber", "company_taxnumber"));
                        break;
                    case "CompanyAlias ASC":
                    case "CompanyAlias DESC":
                        sortList.Add(sortExpression.Replace("CompanyAlias", "company_alias"));
                        break;
                    case "SupplierName ASC":
                    case "SupplierName DESC":
                        sortList.Add(sortExpression.Replace("SupplierName", "supplier_desc"));
                        break;
                    case "SupplierTaxNumber ASC":
                    case "SupplierTaxNumber DESC":
                        sortList.Add(sortExpression.Replace("SupplierTaxNumber", "supplier_taxnumber"));
                        break;
                    case "SupplierAlias ASC":
                    case "SupplierAlias DESC":
                        sortList.Add(sortExpression.Replace("SupplierAlias", "supplier_alias"));
                        break;
                    case "InvoiceAmount ASC":
                    case "InvoiceAmount DESC":
                        // The amount sort yields two keys in the same direction: "InvoiceAmount
                        // DESC" adds "tutar DESC" and then "currencycode DESC".
                        sortList.Add(sortExpression.Replace("InvoiceAmount", "tutar"));
                        sortList.Add(sortExpression.Replace("InvoiceAmount", "currencycode"));
                        break;
                    case "InvoiceDate ASC":
                    case "InvoiceDate DESC":
                        sortList.Add(sortExpression.Replace("InvoiceDate", "tarih"));
                        break;
                    case "InvoiceStatus ASC":
                    case "InvoiceStatus DESC":
                        sortList.Add(sortExpression.Replace("InvoiceStatus", "status_desc"));
                        break;
                    case "ErpReference ASC":
                    case "ErpReference DESC":
                        sortList.Add(sortExpression.Replace("ErpReference", "erpinvref"));
                        break;
                    case "DespatchReference ASC":
                    case "DespatchReference DESC":
                        sortList.Add(sortExpression.Replace("DespatchReference", "despatchref"));
                        break;
                    case "DespatchDate ASC":
                    case "DespatchDate DESC":
                        sortList.Add(sortExpression.Replace("DespatchDate", "despatchdate"));
                        break;
                    case "InvoiceScenario ASC":
                    case "InvoiceScenario DESC":
                        sortList.Add(sortExpression.Replace("InvoiceScenario", "senario_desc"));
                        break;
                    case "EnvelopeUUID ASC":
                    case "EnvelopeUUID DESC":
                        sortList.Add(sortExpression.Replace("EnvelopeUUID", "envelopeuuid"));
                        break;
                    case "EnvelopeDate ASC":
                    case "EnvelopeDate DESC":
                        sortList.Add(sortExpression.Replace("EnvelopeDate", "envelope_insert_datetime"));
                        break;
                    case "EnvelopeStatus ASC":
                    case "EnvelopeStatus DESC":
                        sortList.Add(sortExpression.Replace("EnvelopeStatus", "envstatus_desc"));
                        break;
                    case "SystemEnvelopeUUID ASC":
                    case "SystemEnvelopeUUID DESC":
                        sortList.Add(sortExpression.Replace("SystemEnvelopeUUID", "envelope_sysenv_uuid"));
                        break;
                    case "SystemEnvelopeEnvelopeDate ASC":
                    case "SystemEnvelopeEnvelopeDate DESC":
                        sortList.Add(sortExpression.Replace("SystemEnvelopeEnvelopeDate", "envelope_sysenv_envelopedate"));
                        break;
                    case "AccountingReference ASC":
                    case "AccountingReference DESC":
                        sortList.Add(sortExpression.Replace("AccountingReference", "accountrefno"));
                        break;
                    case "WorkflowStatus ASC":
                    case "WorkflowStatus DESC":
                        sortList.Add(sortExpression.Replace("WorkflowStatus", "workflow_status_desc"));
                        break;
                    case "CreationDate ASC":
                    case "CreationDate DESC":
                        // The CreationDate sort maps to insert_datetime, while the filter rewrite
                        // maps the same name to invoice_insert_datetime.
                        sortList.Add(sortExpression.Replace("CreationDate", "insert_datetime"));
                        break;

                    case "RespEnvelopeUUID ASC":
                    case "RespEnvelopeUUID DESC":
                        sortList.Add(sortExpression.Replace("RespEnvelopeUUID", "enveloperespuuid"));
                        break;
                    case "RespEnvelopeDate ASC":
                    case "RespEnvelopeDate DESC":
                        sortList.Add(sortExpression.Replace("RespEnvelopeDate", "enveloperesp_envelopedate"));
                        break;
                    case "RespEnvelopeStatus ASC":
                    case "RespEnvelopeStatus DESC":
                        sortList.Add(sortExpression.Replace("RespEnvelopeStatus", "envrespstatus_desc"));
                        break;
                    case "SystemRespEnvelopeUUID ASC":
                    case "SystemRespEnvelopeUUID DESC":
                        sortList.Add(sortExpression.Replace("SystemRespEnvelopeUUID", "envresp_sysenv_uuid"));
                        break;
                    case "SystemRespEnvelopeDate ASC":
                    case "SystemRespEnvelopeDate DESC":
                        sortList.Add(sortExpression.Replace("SystemRespEnvelopeDate", "envresp_sysenv_envelopedate"));
                        break;
                    default:
                        break;
                }
            }
            // Items keep the order they arrived in. For example ["InvoiceDate DESC"] becomes
            // "tarih DESC,insert_datetime ASC".
            return String.Join(",", sortList.ToArray());
        }

        /// <summary>
        /// Rewrites a Dynamic LINQ filter written in entity property names into one that uses view
        /// columns and user-specific conditions; the replacements run one after another, each on
        /// the output of the previous one.
        /// </summary>
        private String ConvertFilterExpressions2Where(string filterExpressions)
        {
            // With no filter given, only active rows are returned: the default text is rewritten
            // further down into "active_flag = 1".
            if (String.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            String filter = filterExpressions.ReplaceWCI("Id", "dbid");
            filter = filter.ReplaceWCI("InvoiceID", "faturano");
            filter = filter.ReplaceWCI("InvoiceUUID", "uuid");

            // DirectionId is rewritten before Direction so that the shorter name is not replaced
            // inside the longer one. The Id/Status/Scenario pairs further down keep the same
            // longer-name-first order.
            filter = filter.ReplaceWCI("DirectionId", "cust_supp");
            filter = filter.ReplaceWCI("Direction", "cust_supp_desc");

            filter = filter.ReplaceWCI("CompanyId", "company_id");
            filter = filter.ReplaceWCI("CompanyName", "company_desc");
            filter = filter.ReplaceWCI("CompanyTaxNumber", "company_taxnumber");
            filter = filter.ReplaceWCI("CompanyAlias", "company_alias");

            filter = filter.ReplaceWCI("SupplierId", "supplier_id");
            filter = filter.ReplaceWCI("SupplierName", "supplier_desc");
            filter = filter.ReplaceWCI("SupplierTaxNumber", "supplier_taxnumber");
            filter = filter.ReplaceWCI("SupplierAlias", "supplier_alias");

            filter = filter.ReplaceWCI("CreationDate", "invoice_insert_datetime");
            filter = filter.ReplaceWCI("InvoiceAmount", "tutar");
            filter = filter.ReplaceWCI("CurrencyCode", "currencycode");
            filter = filter.ReplaceWCI("InvoiceDate", "tarih");

            // InvoiceStatusId maps to the numeric status column and InvoiceStatus to its text
            // description, so callers can filter on either one.
            filter = filter.ReplaceWCI("InvoiceStatusId", "status");
            filter = filter.ReplaceWCI("InvoiceStatus", "status_desc");
            filter = filter.ReplaceWCI("ErpReference", "erpinvref");
            filter = filter.ReplaceWCI("DespatchReference", "despatchref");
            filter = filter.ReplaceWCI("DespatchDate", "despatchdate");

            filter = filter.ReplaceWCI("InvoiceScenarioId", "senario_id");
            filter = filter.ReplaceWCI("InvoiceScenario", "senario_desc");
            filter = filter.ReplaceWCI("GIBInvoiceTypeId", "gib_invoice_type");
            filter = filter.ReplaceWCI("GIBInvoiceType", "gib_invoice_type_desc");

            filter = filter.ReplaceWCI("EnvelopeId", "envelope_id");
            filter = filter.ReplaceWCI("EnvelopeUUID", "envelopeuuid");
            filter = filter.ReplaceWCI("EnvelopeDate", "envelope_insert_datetime");
            filter = filter.ReplaceWCI("EnvelopeStatusId", "envstatus");
            filter = filter.ReplaceWCI("EnvelopeStatus", "envstatus_desc");
            filter = filter.ReplaceWCI("AccountingReference", "accountrefno");
            filter = filter.ReplaceWCI("WorkflowStatusId", "workflow_status");
            filter = filter.ReplaceWCI("AccountingReference", "accountrefno");
            filter = filter.ReplaceWCI("CreationDate", "invoice_insert_datetime");

            // The system-envelope and response-envelope names come after the plain envelope names
            // in this chain, so the text those names are matched against has already been through
            // the earlier steps.
            filter = filter.ReplaceWCI("SystemEnvelopeId", "envelope_sysenv_id");
            filter = filter.ReplaceWCI("SystemEnvelopeUUID", "envelope_sysenv_uuid");
            filter = filter.ReplaceWCI("SystemEnvelopeEnvelopeDate", "envelope_sysenv_envelopedate");

            filter = filter.ReplaceWCI("RespEnvelopeId", "enveloperesp_id");
            filter = filter.ReplaceWCI("RespEnvelopeUUID", "enveloperespuuid");
            filter = filter.ReplaceWCI("RespEnvelopeDate", "enveloperesp_envelopedate");
            filter = filter.ReplaceWCI("RespEnvelopeStatusId", "envrespstatus");
            filter = filter.ReplaceWCI("RespEnvelopeStatus", "envrespstatus_desc");

            filter = filter.ReplaceWCI("SystemRespEnvelopeId", "envresp_sysenv_id");
            filter = filter.ReplaceWCI("SystemRespEnvelopeUUID", "envresp_sysenv_uuid");
            filter = filter.ReplaceWCI("SystemRespEnvelopeEnvelopeDate", "envresp_sysenv_envelopedate");

            // Read = true becomes a test that useridsread holds the user id wrapped in commas. For
            // UserId 5 the test looks for ",5,", so it does not match inside ",15,". Each spelling
            // and spacing variant is listed on its own line.
            filter = filter.ReplaceWCI("Read = true", string.Format("(useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read=true", string.Format("(useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read = True", string.Format("(useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read=True", string.Format("(useridsread.Contains(\",{0},\"))", UserId));

            // Read = false also matches rows whose useridsread is null, so that an invoice no user
            // has read counts as unread.
            filter = filter.ReplaceWCI("Read = false", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read=false", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read = False", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", UserId));
            filter = filter.ReplaceWCI("Read=False", string.Format("(useridsread == null || not useridsread.Contains(\",{0},\"))", UserId));

            // Unlike Read, the Mark filter does not use UserId: it only tests whether any user has
            // marked the row at all.
            filter = filter.ReplaceWCI("Mark = true", " (useridsmarked != null) ");
            filter = filter.ReplaceWCI("Mark=true", " (useridsmarked != null) ");
            filter = filter.ReplaceWCI("Mark = True", " (useridsmarked != null) ");
            filter = filter.ReplaceWCI("Mark=True", " (useridsmarked != null) ");

            filter = filter.ReplaceWCI("Mark = false", " (useridsmarked == null) ");
            filter = filter.ReplaceWCI("Mark=false", " (useridsmarked == null) ");
            filter = filter.ReplaceWCI("Mark = False", " (useridsmarked == null) ");
            filter = filter.ReplaceWCI("Mark=False", " (useridsmarked == null) ");

            // Maps the boolean IsActive test onto the view's numeric active_flag column; each
            // spelling variant is spelled out on its own line.
            filter = filter.ReplaceWCI("IsActive = true", "active_flag = 1");
            filter = filter.ReplaceWCI("IsActive = false", "active_flag = 0");
            filter = filter.ReplaceWCI("IsActive=true", "active_flag = 1");
            filter = filter.ReplaceWCI("IsActive=false", "active_flag = 0");
            filter = filter.ReplaceWCI("IsActive = True", "active_flag = 1");
            filter = filter.ReplaceWCI("IsActive = False", "active_flag = 0");
            filter = filter.ReplaceWCI("IsActive=True", "active_flag = 1");
            filter = filter.ReplaceWCI("IsActive=False", "active_flag = 0");

            // Maps IsArchive onto archive_flag in the same way as the IsActive lines above.
            filter = filter.ReplaceWCI("IsArchive = true", "archive_flag = 1");
            filter = filter.ReplaceWCI("IsArchive = false", "archive_flag = 0");
            filter = filter.ReplaceWCI("IsArchive=true", "archive_flag = 1");
            filter = filter.ReplaceWCI("IsArchive=false", "archive_flag = 0");
            filter = filter.ReplaceWCI("IsArchive = True", "active_flag = 1");
            filter = filter.ReplaceWCI("IsArchive = False", "active_flag = 0");
            filter = filter.ReplaceWCI("IsArchive=True", "active_flag = 1");
            filter = filter.ReplaceWCI("IsArchive=False", "active_flag = 0");

            return filter;
        }

        /// <summary>
        /// Maps one view row to an entity, filling in tax totals from a second view. Nullable ids
        /// and amounts default to 0, and any exception is logged together with the row and then
        /// rethrown.
        /// </summary>
        protected override InvoiceAccountReportEntity DataToEntity(allinvoicesview dataClass)
        {
            try
            {
                // Groups the tax view rows for this invoice's dbid and sums the taxable and tax
                // amounts for the 1, 8 and 18 percent buckets. FirstOrDefault gives null when the
                // invoice has no tax rows.
                var invoiceAmounths = (from t in EFaturaContext.allinvoicesviewwithtax
                                       where t.dbid == dataClass.dbid
                                       group t by t.dbid into g
                                       select new
                                       {
                                           dbid = g.Key,
                                           TaxableAmount_percent_1 = g.Sum(x => x.TaxableAmount_percent_1),
                                           TaxAmount_percent_1 = g.Sum(x => x.TaxAmount_percent_1),
                                           TaxableAmount_percent_8 = g.Sum(x => x.TaxableAmount_percent_8),
                                           TaxAmount_percent_8 = g.Sum(x => x.TaxAmount_percent_8),
                                           TaxableAmount_percent_18 = g.Sum(x => x.TaxableAmount_percent_18),
                                           TaxAmount_percent_18 = g.Sum(x => x.TaxAmount_percent_18),
                                       }
                             ).FirstOrDefault();
                // Fields with ?? 0 turn a null id or amount into zero, so consumers cannot tell a
                // missing value from a real zero.
                InvoiceAccountReportEntity entity = new InvoiceAccountReportEntity()
                {
                    Id = dataClass.dbid,
                    InvoiceID = dataClass.faturano,
                    InvoiceUUID = dataClass.uuid,
                    DirectionId = dataClass.cust_supp,
                    Direction = dataClass.cust_supp_desc,
                    CompanyId = dataClass.company_id ?? 0,
                    CompanyName = dataClass.company_desc,
                    CompanyTaxNumber = dataClass.company_taxnumber,
                    CompanyAlias = dataClass.company_alias,
                    SupplierId = dataClass.supplier_id ?? 0,
                    SupplierName = dataClass.supplier_desc,
                    SupplierTaxNumber = dataClass.supplier_taxnumber,
                    SupplierAlias = dataClass.supplier_alias,

                    InvoiceAmount = (double)(dataClass.tutar ?? 0),
                    CurrencyCode = dataClass.currencycode,
                    InvoiceDate = (DateTime)dataClass.tarih,
                    CreationDate = (DateTime)dataClass.invoice_insert_datetime,

                    InvoiceStatusId = dataClass.status,
                    InvoiceStatus = dataClass.status_desc,
                    ErpReference = dataClass.erpinvref,
                    DespatchReference = dataClass.despatchref,
                    DespatchDate = dataClass.despatchdate != null ? dataClass.despatchdate : null,

                    InvoiceScenarioId = dataClass.senario_id ?? 0,
                    InvoiceScenario = dataClass.senario_desc,
                    GIBInvoiceTypeId = dataClass.gib_invoice_type.IsItNumber(),
                    GIBInvoiceType = dataClass.gib_invoice_type_desc,
                    AccountingReference = dataClass.accountrefno == null ? null :
                                            dataClass.accountrefno.Length == 0 ? "yapıldı" : dataClass.accountrefno,
                    LastErrorMessage = dataClass.lasterrormsg,
                    NegativeResponseReason = dataClass.reason,
                    Processed = dataClass.processed,
                    WorkflowStatusId = dataClass.workflow_status ?? 0,
                    WorkflowStatus = dataClass.workflow_status_desc,

                    EnvelopeId = dataClass.envelope_id ?? 0,
                    EnvelopeUUID = dataClass.envelopeuuid,
                    EnvelopeDate = dataClass.envelopedate,
                    EnvelopeInsertDate = dataClass.envelope_insert_datetime,
                    EnvelopeStatusId = dataClass.envstatus ?? 0,
                    EnvelopeStatus = dataClass.envstatus_desc,

                    IsActive = (dataClass.active_flag == 1 ? true : false),
                    IsArchive = (dataClass.archive_flag == 1 ? true : false),

                    UserId = dataClass.update_user,
                    UserName = dataClass.title,
                    UserResponseId = dataClass.response_type,
                    UserResponse = dataClass.response_type == null ? "" : ((InvoiceResponseType)dataClass.response_type.Value).ToDescription(),
                    UserResponseDate = dataClass.response_datetime,
                    UserResponseUser = dataClass.response_userid == null ? "" : dataClass.response_user,

                    InvoiceTotalTaxAmountPercent_1 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxAmount_percent_1,
                    InvoiceTotalTaxAmountPercent_8 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxAmount_percent_8,
                    InvoiceTotalTaxAmountPercent_18 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxAmount_percent_18,
                    InvoiceTotalTaxableAmountPercent_1 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxableAmount_percent_1,
                    InvoiceTotalTaxableAmountPercent_8 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxableAmount_percent_8,
                    InvoiceTotalTaxableAmountPercent_18 = invoiceAmounths == null ? 0 : (double)invoiceAmounths.TaxableAmount_percent_18,

                    InvoiceTotalTaxAmount = invoiceAmounths == null ? 0 :
                                                (double)invoiceAmounths.TaxAmount_percent_1 + (double)invoiceAmounths.TaxAmount_percent_8 + (double)invoiceAmounths.TaxAmount_percent_18,
                    InvoiceTotalTaxableAmount = invoiceAmounths == null ? 0 :
                                                (double)invoiceAmounths.TaxableAmount_percent_1 + (double)invoiceAmounths.TaxableAmount_percent_8 + (double)invoiceAmounths.TaxableAmount_percent_18,
                };
                // Tax fields read 0 when the tax query found nothing. The two grand totals add the
                // three rate buckets: for example tax amounts of 1, 8 and 18 give an
                // InvoiceTotalTaxAmount of 27.
                return entity;
            }
            catch (Exception exc)
            {
                // Logs the whole source row serialized next to the exception and the user id, so
                // the failing row can be identified; throw; then rethrows with the original stack
                // trace.
                logger.logError(string.Format("InvoiceListEntity DataToEntity   exception:{0}\\ndataClass={1}", exc.ToString(), dataClass.ToJSONString()), UserId);
                throw;
            }
        }
    }
}
