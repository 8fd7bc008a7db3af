/*
 * Returns one page of yearly invoice totals per company and scenario description. The caller
 * passes grid-style sort entries such as "InvoiceAmount DESC" and a filter written with entity
 * property names. Both are rewritten into the yearly view's column names and run as Dynamic LINQ.
 * The filtered row count is returned through the ref parameter, and only the requested slice is
 * loaded and mapped by DataToEntity.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using elbelia.common;
using System.Resources;
using elbelia.common.Enums;

namespace elbelia.data.Repository.Invoice
{
    public class InvoiceYearlySummaryListRepository : BaseRepositoryWithEntity<invoicesyearlysummaryview,InvoiceYearlySummaryListEntity>
    {

        public InvoiceYearlySummaryListRepository(int userId)
        {
            this.UserId = userId;
        }
        public List<InvoiceYearlySummaryListEntity> GetInvoiceYearlySummaryList(
                                                    int startRowIndex,
                                                    int maximumRows,
                                                    List<string> sortExpressions,
                                                    string filterExpression,
                                                    ref int totalCount)
        {
            string orderByCondition = ConvertSortExpressions2OrderBy(sortExpressions);
            string whereCondition = ConvertFilterExpressions2Where(filterExpression);

            // Where runs before OrderBy, so the sort applies only to matching rows. The composed
            // query is deferred until Count or ToList executes it.
            IQueryable<invoicesyearlysummaryview> result = EFaturaContext.invoicesyearlysummaryview.AsQueryable().Where(whereCondition).OrderBy(orderByCondition);
            // Count runs on the same filtered query, so it returns all matches, regardless of
            // startRowIndex or maximumRows.
            totalCount = result.Count();

            // Skip and Take page the ordered rows. For example, startRowIndex 40 with maximumRows
            // 20 returns rows 41 to 60, or fewer near the end.
            return DataToEntities(result.Skip(startRowIndex).Take(maximumRows).ToList());




        }

        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> orderByItems = new List<string>();

            // Sorting defaults to company when no sort is requested. The default is appended to
            // the list that was passed in.
            if (sortExpressions.Count == 0)
                sortExpressions.Add("CompanyId ASC");

            foreach (string sortExpression in sortExpressions)
            {
                // Each case maps a grid column to a view column while keeping the direction word
                // unchanged. GIBInvoiceType sorts on senario_desc.
                switch (sortExpression)
                {
                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        orderByItems.Add(sortExpression.Replace("CompanyId", "company_id"));
                        break;

                    case "GIBInvoiceType ASC":
                    case "GIBInvoiceType DESC":
                        orderByItems.Add(sortExpression.Replace("GIBInvoiceType", "senario_desc"));
                        break;

                    case "InvoiceCount ASC":
                    case "InvoiceCount DESC":
                        orderByItems.Add(sortExpression.Replace("InvoiceCount", "adet"));
                        break;

					case "InvoiceAmount ASC":
					case "InvoiceAmount DESC":
						orderByItems.Add(sortExpression.Replace("InvoiceAmount", "tutar"));
						break;




					// Entries for unknown columns, or with a lower-case direction, are skipped
					// without error.
					default:
                        break;
                }
            }

            // This fallback keeps the order clause non-empty when every entry was skipped, which
            // paging with Skip requires.
            if (orderByItems.Count == 0)
                orderByItems.Add("company_id ASC");
            // Entries are joined with commas in the order given, so the first recognised entry is
            // the primary sort key.
            return string.Join(",", orderByItems.ToArray());
        }

        private  static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // A null or empty filter becomes "1=1", which matches every row and keeps Where valid.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "1=1";
            }

            // None of the four names here is a prefix of another, so their order does not affect
            // the result.
            var result = filterExpressions.ReplaceWCI("CompanyId", "company_id")
                                    .ReplaceWCI("GIBInvoiceType", "senario_desc")
                                    .ReplaceWCI("InvoiceCount", "adet")
									.ReplaceWCI("InvoiceAmount", "tutar")

                                    ;

            return result;
        }

        protected override InvoiceYearlySummaryListEntity DataToEntity(invoicesyearlysummaryview dataClass)
        {

			// company_id and adet are cast straight to int, and tutar is converted to double for
			// the entity.
			var entity = new InvoiceYearlySummaryListEntity()
            {
                CompanyId   = (int)dataClass.company_id,
                GIBInvoiceType = dataClass.senario_desc,
                InvoiceCount = (int)dataClass.adet,
                InvoiceAmount = (double)dataClass.tutar

			};
			return entity;
        }
    }
}
