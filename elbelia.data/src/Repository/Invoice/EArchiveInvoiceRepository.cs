/*
 * Creates or reactivates the monthly e-archive report record for one company and links that
 * month's eligible invoices to it. GenerateEArchiveReport first checks that the given archive id
 * agrees with what is stored. For a new report it builds a record with the next sequence number
 * and stamps its id on the invoices inside one transaction. For an existing report it decides from
 * the status whether the report may be reset. Every outcome, including an exception, is returned
 * as a DataOperation value.
 */
using System;
using System.Linq;

using elbelia.common;
using elbelia.common.Enums;

using elbelia.data.Context;
using elbelia.data.entity.Invoice;

namespace elbelia.data.Repository.Invoice
{
    public class EArchiveInvoiceRepository : BaseRepositoryWithEntity<string, EArchiveReportListEntity>
    {
        public EArchiveInvoiceRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// GIB'e gönderilecek e-arşiv e-fatura raporu tutulur ve oluşturulur.
        /// </summary>
        public DataOperation GenerateEArchiveReport(int invoiceyear, int invoicemonth, int company_id, int archive_id)
        {
            DataOperation result;

            var bo = new
            {
                archive_id = archive_id,
                invoiceyear = invoiceyear,
                invoicemonth = invoicemonth,
                company_id = company_id,
            };
            try
            {
                var now = DateTime.Now;

                // Looks up the report with this id for the same year, month and company. The next
                // query takes the highest sequence already used for that period and company;
                // GetValueOrDefault below treats a null result as 0.
                earchivereport earchivereport = (from t in EFaturaContext.earchivereport where t.dbid == bo.archive_id && t.reportyear == bo.invoiceyear && t.reportmonth == bo.invoicemonth && t.company_id == bo.company_id select t).FirstOrDefault();
                int? max_reportsequence = (from t in EFaturaContext.earchivereport where t.reportyear == bo.invoiceyear && t.reportmonth == bo.invoicemonth && t.company_id == bo.company_id select t.reportsequence).Max();

                // The id and the stored state must agree. A zero id asks for a new report, so a
                // match is a conflict. A non-zero id must match an existing report for the same
                // period and company.
                if ((bo.archive_id == 0 && earchivereport != null) ||  (bo.archive_id != 0 && earchivereport == null) )
                {
                    // Mevcut raporun sequence'ı üzerinden gidilmiş!
                    result = DataOperation.eArchiveReportConflicted;
                }
                else
                {
                    if (bo.archive_id == 0)
                    {
                        // Eligible invoices are dated in the requested year and month for this
                        // company, have cust_supp 1 and earchive_flag 1, carry an invoice number,
                        // and have no report linked yet. Invoices already linked to an earlier
                        // report are therefore not picked again.
                        IQueryable<effe_invoices> query = from t in EFaturaContext.effe_invoices where (t.tarih.Value.Year == bo.invoiceyear && t.tarih.Value.Month == bo.invoicemonth && t.company_id == bo.company_id && t.cust_supp == 1 && t.earchive_flag == 1 && t.faturano != null && t.earchive_id == null) select t;
                        if (query.Count() > 0)
                        {
                            // The sequence continues from the period's highest one: an existing 2
                            // gives 3, and none gives 1. Insert and update stamps share the same
                            // now value.
                            earchivereport = new earchivereport()
                            {
                                reportyear = bo.invoiceyear,
                                reportmonth = bo.invoicemonth,
                                company_id = bo.company_id,
                                reportsequence = max_reportsequence.GetValueOrDefault() + 1,
                                invoicecount = 0,
                                insert_datetime = now,
                                insert_user = this.UserId,
                                update_datetime = now,
                                update_user = this.UserId,
                                status = 0, //GIBEArchiveReportStatus.New
                                status_desc = GIBEArchiveReportStatus.New.ToDescription(),
                                nexttry_count = 0,
                                active_flag = 1,
                                content = null,
                            };
                            using (var transaction = EFaturaContext.Database.BeginTransaction())
                            {
                                EFaturaContext.earchivereport.Add(earchivereport);
                                EFaturaContext.SaveChanges();
                                // The invoices are linked and saved after the record is saved. Both
                                // saves share one transaction, so if this second save fails the
                                // record is rolled back and the catch reports not created.
                                query.ToList().ForEach(t => t.earchive_id = earchivereport.dbid);
                                EFaturaContext.SaveChanges();
                                transaction.Commit();
                            }
                            result = DataOperation.eArchiveReportCreated;
                        }
                        else
                            result = DataOperation.eArchiveReportNotCreated;  // bu ay için kayıt yok!
                    }
                    else
                    {
                        // For an existing report, status 150 or above is reset to 0 and saved, so
                        // the report is handled again as new. A positive status below 150 is left
                        // unchanged and reported as a draft in progress. Status 0 or below counts
                        // as created without any change.
                        if (earchivereport.status >= 150)
                        {
                            earchivereport.status = 0;
                            EFaturaContext.SaveChanges();
                            result = DataOperation.eArchiveReportCreated;
                        }
                        else if (earchivereport.status > 0)
                            result = DataOperation.eArchiveReportDraftExists;// Mevcut raporun üzerinde işlem yapılıyor.
                        else
                            result = DataOperation.eArchiveReportCreated;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure in the queries or saves lands here, so callers get not created
                // instead of an exception.
                result = DataOperation.eArchiveReportNotCreated;
            }
            return result;
        }


        protected override EArchiveReportListEntity DataToEntity(string dataClass)
        {
            return null;
        }

    }
}
