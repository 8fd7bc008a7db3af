/*
 * Serves paged, sorted and filtered lists of e-archive invoice summaries read from the
 * earchiveinvoiceview view. GetEArchiveInvoiceSummaryList uses the two private converters to turn
 * the caller's property-based sort expressions and filter text into column-level dynamic LINQ
 * strings. It then counts the filtered rows, reads one page and hands the rows to DataToEntities.
 * DataToEntity fills each summary entity and looks up the company row for its name and tax number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

using elbelia.common;
using elbelia.common.Consts;

using elbelia.data.Context;
using elbelia.data.entity.Invoice;

namespace elbelia.data.Repository.Invoice
{
    public class EArchiveInvoiceListRepository : BaseRepositoryWithEntity<earchiveinvoiceview, EArchiveInvoiceSummaryListEntity>
    {
        public EArchiveInvoiceListRepository(int userId)
        {
            UserId = userId;
        }

        public List<EArchiveInvoiceSummaryListEntity> GetEArchiveInvoiceSummaryList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            // The caller's filter limits both the count and the page; an empty filter covers every row
            // of the view.
            string dynamicWhere = ConvertFilterExpressions2Where(filterExpression);

            IQueryable<earchiveinvoiceview> q = EFaturaContext.earchiveinvoiceview.AsQueryable().Where(dynamicWhere);

            // totalCount is the filtered row count before paging. When the requested start lies
            // past the last row, the first page is served instead: with 5 rows and startRowIndex
            // 10, 5 < 11, so the page starts at row 0.
            totalCount = q.Count();
            if (totalCount < startRowIndex + 1)
                startRowIndex = 0;
            // Ordering is applied before Skip and Take so that pages follow one order. The sort
            // string is never empty, because the converter falls back to a default.
            List<earchiveinvoiceview> query = q.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();

            return DataToEntities(query);
        }

        /// <summary>
        /// Maps each accepted property sort expression to its view column, keeps the direction, and
        /// joins the results with commas: ["InvoiceCount DESC", "CompanyId ASC"] gives
        /// "invoicecount DESC,company_id ASC". Only the exact strings in the switch are accepted,
        /// and any other entry is dropped. For an empty list, the default order is added to the
        /// caller's own list, so the caller sees those entries afterwards.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> orderby = new List<string>();
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("InvoiceYear DESC");
                sortExpressions.Add("InvoiceMonth ASC");
                sortExpressions.Add("CompanyId ASC");
            }
            foreach (string str in sortExpressions)
            {
                switch (str)
                {
                    case "InvoiceYear ASC":
                    case "InvoiceYear DESC":
                        orderby.Add(str.Replace("InvoiceYear", "invoiceyear"));
                        break;

                    case "InvoiceMonthId ASC":
                    case "InvoiceMonthId DESC":
                        orderby.Add(str.Replace("InvoiceMonthId", "invoicemonth"));
                        break;

                    case "InvoiceMonth ASC":
                    case "InvoiceMonth DESC":
                        orderby.Add(str.Replace("InvoiceMonth", "invoicemonth"));
                        break;

                    case "InvoiceCount ASC":
                    case "InvoiceCount DESC":
                        orderby.Add(str.Replace("InvoiceCount", "invoicecount"));
                        break;

                    case "InvoiceMinDate ASC":
                    case "InvoiceMinDate DESC":
                        orderby.Add(str.Replace("InvoiceMinDate", "insert_datetime"));
                        break;

                    case "InvoiceMaxDate ASC":
                    case "InvoiceMaxDate DESC":
                        orderby.Add(str.Replace("InvoiceMaxDate", "timestamp_value"));
                        break;

                    case "EArchiveStatusDesc ASC":
                    case "EArchiveStatusDesc DESC":
                        orderby.Add(str.Replace("EArchiveStatusDesc", "status_desc"));
                        break;

                    // CompanyName and CompanyTaxNumber both sort by company_id, the same column as
                    // CompanyId, so these three orders give the same result.
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderby.Add(str.Replace("CompanyName", "company_id"));
                        break;

                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        orderby.Add(str.Replace("CompanyId", "company_id"));
                        break;

                    case "CompanyTaxNumber ASC":
                    case "CompanyTaxNumber DESC":
                        orderby.Add(str.Replace("CompanyTaxNumber", "company_id"));
                        break;

                    default:
                        break;
                }
            }
            // Reached when every entry was unrecognised; this is the same default order as above,
            // written in column names.
            if (orderby.Count == 0)
            {
                orderby.Add("invoiceyear DESC");
                orderby.Add("invoicemonth ASC");
                orderby.Add("company_id ASC");
            }
            return String.Join(",", orderby.ToArray());
        }

        /// <summary>
        /// Builds the dynamic where-clause by renaming entity properties in the filter text to view
        /// columns with ReplaceWCI; a null or blank filter becomes the always-true " 1 = 1 ".
        /// EArchiveStatusDesc is renamed before EArchiveStatus because the shorter name is a prefix
        /// of the longer one, and the other order would turn EArchiveStatusDesc into statusDesc.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (String.IsNullOrWhiteSpace(filterExpressions))
                return " 1 = 1 ";

            return filterExpressions.ReplaceWCI("CompanyId", "company_id")
                .ReplaceWCI("EArchiveId", "earchive_id")
                .ReplaceWCI("InvoiceMonthId", "invoicemonth")
                .ReplaceWCI("InvoiceMinDate", "mintarih")
                .ReplaceWCI("InvoiceMaxDate", "makstarih")
                .ReplaceWCI("EArchiveStatusDesc", "status_desc")
                .ReplaceWCI("EArchiveStatus", "status");
        }

        protected override EArchiveInvoiceSummaryListEntity DataToEntity(earchiveinvoiceview dataClass)
        {
            // One company query runs for each row, and the name and tax number are read from that
            // company record.
            var company = (from t in EFaturaContext.company where t.dbid == dataClass.company_id select t).FirstOrDefault();

            // company_id.Value needs the view row to carry a company id. The month name is read
            // from TimeDimension.Months by zero-based index, so invoicemonth 3 reads Months[2]. A
            // null month or one outside 1–12 gives an empty name, and a null month also makes
            // InvoiceMonthId 0.
            EArchiveInvoiceSummaryListEntity ret = new EArchiveInvoiceSummaryListEntity()
            {
                Id = dataClass.dummydbid,
                CompanyId = dataClass.company_id.Value,
                CompanyName = company.name,
                CompanyTaxNumber = company.vergi_no,
                EArchiveId = dataClass.earchive_id.GetValueOrDefault(),
                InvoiceYear = dataClass.invoiceyear.GetValueOrDefault(),
                InvoiceMonthId = dataClass.invoicemonth.GetValueOrDefault(),
                InvoiceMonth = dataClass.invoicemonth.HasValue && dataClass.invoicemonth >= 1 && dataClass.invoicemonth <= 12 ? TimeDimension.Months[dataClass.invoicemonth.Value - 1] : "",
                InvoiceCount = dataClass.invoicecount.GetValueOrDefault(),
                CancelCount = dataClass.cancelcount.GetValueOrDefault(),
                InvoiceMinDate = dataClass.mintarih,
                InvoiceMaxDate = dataClass.makstarih,
                EArchiveStatus = dataClass.status,
                EArchiveStatusDesc = dataClass.status_desc,
            };
            return ret;
        }
    }
}
