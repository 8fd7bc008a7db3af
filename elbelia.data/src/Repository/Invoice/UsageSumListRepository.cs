/*
 * Reads one page of rows from usagesumview, whose columns give a company name and tax number, a
 * year, a month and an invoice count, and maps them to UsageSumListEntity. GetUsageSumList turns
 * the caller's sort list and filter text, written with entity property names, into Dynamic LINQ
 * strings over the view's column names, counts the filtered rows into totalCount, then orders,
 * skips and takes one page.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Resources;

namespace elbelia.data.Repository.Invoice
{
    public class UsageSumListRepository : BaseRepositoryWithEntity<usagesumview, UsageSumListEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public UsageSumListRepository(int userId)
        {
            this.UserId = userId;
        }

        public List<UsageSumListEntity> GetUsageSumList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string orderByCondition = ConvertSortExpressions2OrderBy(sortExpressions);
            string whereCondition = ConvertFilterExpressions2Where(filterExpression);
            // Turns off automatic change detection on EFaturaContext, which this read-only query
            // does not need; the setting remains in effect on that context after the method
            // returns.
            EFaturaContext.Configuration.AutoDetectChangesEnabled = false;
            var query = EFaturaContext.usagesumview.AsQueryable<usagesumview>().Where(whereCondition);
            totalCount = query.Count();
            // When the start lies past the last matching row, paging restarts at row 0: with 15
            // rows and startRowIndex 20, 15 < 21 so the first maximumRows rows are returned
            // instead of an empty page.
            if(totalCount < (startRowIndex + 1))
                startRowIndex = 0;

            // Entity Framework needs an ordered query before Skip, and the order string is never
            // empty thanks to the defaults in ConvertSortExpressions2OrderBy.
            var result = query.OrderBy(orderByCondition).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(result);
        }

        /// <summary>
        /// Maps only exact strings of the form Name ASC or Name DESC for five known names; other
        /// text, spacing or case is dropped, so ["InvoiceCount DESC", "Foo"] yields invoice_count
        /// DESC. A null or empty list, or one with no recognised entry, gets year descending, month
        /// ascending, company ascending.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> orderByItems = new List<string>();

            if (sortExpressions == null)
                sortExpressions = new List<string>();

            // An empty list passed in is filled in place, so the caller's own list then holds the
            // three default expressions.
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("InvoiceYear DESC");
                sortExpressions.Add("InvoiceMonth ASC");
                sortExpressions.Add("CompanyName ASC");
            }

            foreach (string sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderByItems.Add(sortExpression.Replace("CompanyName", "company_desc"));
                        break;

                    case "CompanyTaxNumber ASC":
                    case "CompanyTaxNumber DESC":
                        orderByItems.Add(sortExpression.Replace("CompanyTaxNumber", "company_taxnumber"));
                        break;

                    case "InvoiceYear ASC":
                    case "InvoiceYear DESC":
                        orderByItems.Add(sortExpression.Replace("InvoiceYear", "invoice_year"));
                        break;

                    case "InvoiceMonth ASC":
                    case "InvoiceMonth DESC":
                        orderByItems.Add(sortExpression.Replace("InvoiceMonth", "invoice_month"));
                        break;

                    case "InvoiceCount ASC":
                    case "InvoiceCount DESC":
                        orderByItems.Add(sortExpression.Replace("InvoiceCount", "invoice_count"));
                        break;

                    default:
                        break;
                }
            }

            if (orderByItems.Count == 0)
            {
                orderByItems.Add("invoice_year DESC");
                orderByItems.Add("invoice_month ASC");
                orderByItems.Add("company_desc ASC");
            }
            // The defaults join to invoice_year DESC,invoice_month ASC,company_desc ASC.
            return string.Join(",", orderByItems.ToArray());
        }

        private string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // A null or empty filter becomes 1=1, which Dynamic LINQ evaluates as true for every
            // row, so Where keeps all rows.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "1=1";
            }

            // Each ReplaceWCI call rewrites an entity property name to its view column name, so a
            // filter such as InvoiceMonth = 3 reaches Where as invoice_month = 3.
            var result = filterExpressions.ReplaceWCI("CompanyName", "company_desc")
                                    .ReplaceWCI("CompanyTaxNumber", "company_taxnumber")
                                    .ReplaceWCI("InvoiceYear", "invoice_year")
                                    .ReplaceWCI("InvoiceMonth", "invoice_month")
                                    .ReplaceWCI("InvoiceCount", "invoice_count")

                                    ;

            return result;
        }

        protected override UsageSumListEntity DataToEntity(usagesumview dataClass)
        {
            { 
                // invoice_count is converted to long for the entity; DataToEntities, called at the
                // end of GetUsageSumList, applies this mapping to each fetched row.
                UsageSumListEntity entity = new UsageSumListEntity()
                {
                    
                    CompanyName = dataClass.company_desc,
                    CompanyTaxNumber = dataClass.company_taxnumber,
                    InvoiceYear = dataClass.invoice_year,
                    InvoiceMonth = dataClass.invoice_month,
                    InvoiceCount = (long)dataClass.invoice_count,


                };

                return entity;
            }

        }

    }
}
