/*
 * Serves paged, sorted lists of e-archive report records from the earchivereport table, split by
 * their active flag. GetEArchiveReportList chooses the active or inactive set from the filter,
 * converts the sort expressions to column names, counts the set and reads one page. It passes the
 * rows to DataToEntities, whose per-row DataToEntity fills the list entity and adds the company's
 * name and tax number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

using elbelia.common.Consts;

using elbelia.data.Context;
using elbelia.data.entity.Invoice;

namespace elbelia.data.Repository.Invoice
{
    public class EArchiveReportListRepository : BaseRepositoryWithEntity<earchivereport, EArchiveReportListEntity>
    {
        public EArchiveReportListRepository(int userId)
        {
            UserId = userId;
        }

        public List<EArchiveReportListEntity> GetEArchiveReportList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            // Only the exact filter text "IsActive = false" selects inactive reports. Any other
            // filter, including null or empty, selects active ones, and no other filter terms are
            // applied.
            string dynamicWhere = filterExpression == "IsActive = false" ? "active_flag = 0" : "active_flag = 1";

            IQueryable<earchivereport> q = EFaturaContext.earchivereport.AsQueryable().Where(dynamicWhere);

            totalCount = q.Count();
            // A start index past the last row falls back to the first page: with 8 reports and
            // startRowIndex 20, 8 < 21, so the page starts at row 0.
            if (totalCount < startRowIndex + 1)
                startRowIndex = 0;
            List<earchivereport> query = q.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();

            return DataToEntities(query);
        }

        /// <summary>
        /// Translates each accepted property sort expression to its column, keeps the direction,
        /// and joins the results with commas, so ["SentDate DESC", "ReportSequence ASC"] gives
        /// "sent_datetime DESC,reportsequence ASC". Entries not listed in the switch are dropped.
        /// For an empty list, ReportYear DESC and ReportMonth ASC are first added to the caller's
        /// own list.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> orderby = new List<string>();
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("ReportYear DESC");
                sortExpressions.Add("ReportMonth ASC");
            }
            foreach (string str in sortExpressions)
            {
                switch (str)
                {
                    case "ReportYear ASC":
                    case "ReportYear DESC":
                        orderby.Add(str.Replace("ReportYear", "reportyear"));
                        break;

                    // ReportMonthId and ReportMonth both sort by the stored reportmonth number.
                    case "ReportMonthId ASC":
                    case "ReportMonthId DESC":
                        orderby.Add(str.Replace("ReportMonthId", "reportmonth"));
                        break;

                    case "ReportMonth ASC":
                    case "ReportMonth DESC":
                        orderby.Add(str.Replace("ReportMonth", "reportmonth"));
                        break;

                    case "ReportSequence ASC":
                    case "ReportSequence DESC":
                        orderby.Add(str.Replace("ReportSequence", "reportsequence"));
                        break;

                    case "InvoiceCount ASC":
                    case "InvoiceCount DESC":
                        orderby.Add(str.Replace("InvoiceCount", "invoicecount"));
                        break;

                    case "CreationDate ASC":
                    case "CreationDate DESC":
                        orderby.Add(str.Replace("CreationDate", "insert_datetime"));
                        break;

                    case "TimeStamp ASC":
                    case "TimeStamp DESC":
                        orderby.Add(str.Replace("TimeStamp", "timestamp_value"));
                        break;

                    case "SentDate ASC":
                    case "SentDate DESC":
                        orderby.Add(str.Replace("SentDate", "sent_datetime"));
                        break;

                    case "StatusDesc ASC":
                    case "StatusDesc DESC":
                        orderby.Add(str.Replace("StatusDesc", "status_desc"));
                        break;

                    // Each case matches the whole string, so StatusDesc entries never reach this
                    // case, and Replace here only lowercases Status.
                    case "Status ASC":
                    case "Status DESC":
                        orderby.Add(str.Replace("Status", "status"));
                        break;

                    default:
                        break;
                }
            }
            // If no recognised expression remains, the default order is used.
            if (orderby.Count == 0)
            {
                orderby.Add("reportyear DESC");
                orderby.Add("reportmonth ASC");
            }
            return String.Join(",", orderby.ToArray());
        }

        protected override EArchiveReportListEntity DataToEntity(earchivereport dataClass)
        {
            // One company query runs for each report row and supplies the name and tax number.
            var company = (from t in EFaturaContext.company where t.dbid == dataClass.company_id select t).FirstOrDefault();

            // The month name is read from TimeDimension.Months at reportmonth - 1, so 12 reads
            // Months[11], and values outside 1–12 give an empty name. IsActive is true only when
            // active_flag is exactly 1.
            EArchiveReportListEntity ret = new EArchiveReportListEntity()
            {
                Id = dataClass.dbid,
                ReportYear = dataClass.reportyear,
                ReportMonthId = dataClass.reportmonth,
                ReportMonth = dataClass.reportmonth >= 1 && dataClass.reportmonth <= 12 ? TimeDimension.Months[dataClass.reportmonth - 1] : "",
                CompanyId = dataClass.company_id,
                CompanyName = company.name,
                CompanyTaxNumber = company.vergi_no,
                ReportSequence = dataClass.reportsequence,
                InvoiceCount = dataClass.invoicecount,
                CreationDate = dataClass.insert_datetime,
                SignDate = dataClass.sign_datetime,
                SentDate = dataClass.sent_datetime,
                StatusDesc = dataClass.status_desc,
                Status = dataClass.status,
                IsActive = dataClass.active_flag == 1,
            };
            return ret;
        }
    }
}
