/*
 * Returns one page of monthly invoice summaries. GetInvoiceMonthlySummaryList first turns the
 * caller's sort and filter strings into Dynamic LINQ text over the monthly summary view's column
 * names. It then counts every matching row and loads only the requested slice. DataToEntity maps
 * each loaded row, packing year and month into one integer.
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
	public class InvoiceMonthlySummaryListRepository : BaseRepositoryWithEntity<invoicesmonthlysummaryview, InvoiceMonthlySummaryListEntity>
	{

		public InvoiceMonthlySummaryListRepository(int userId)
		{
			this.UserId = userId;
		}
		public List<InvoiceMonthlySummaryListEntity> GetInvoiceMonthlySummaryList(
													int startRowIndex,
													int maximumRows,
													List<string> sortExpressions,
													string filterExpression,
													ref int totalCount)
		{
			string orderByCondition = ConvertSortExpressions2OrderBy(sortExpressions);
			string whereCondition = ConvertFilterExpressions2Where(filterExpression);

			// Both strings are parsed at run time by System.Linq.Dynamic.Core, so they must use
			// view column names, not entity property names.
			IQueryable<invoicesmonthlysummaryview> result = EFaturaContext.invoicesmonthlysummaryview.AsQueryable().Where(whereCondition).OrderBy(orderByCondition);

			// The count runs before paging, so totalCount covers every row that passes the filter,
			// not just this page. The count and the page load are two separate queries.
			totalCount = result.Count();
			return DataToEntities(result.Skip(startRowIndex).Take(maximumRows).ToList());




		}

		private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
		{
			List<string> orderByItems = new List<string>();

			// An empty list gets the default appended in place, so the caller's list changes too.
			if (sortExpressions.Count == 0)
				sortExpressions.Add("YearMonth ASC");

			foreach (string sortExpression in sortExpressions)
			{
				// Only these exact strings, with one space and upper-case ASC or DESC, are
				// recognised. Any other entry is silently dropped.
				switch (sortExpression)
				{
					case "CompanyId ASC":
					case "CompanyId DESC":
						orderByItems.Add(sortExpression.Replace("CompanyId", "company_id"));
						break;

					case "YearMonth ASC":
					case "YearMonth DESC":
						orderByItems.Add(sortExpression.Replace("YearMonth", "yearmonth"));
						break;

					case "Direction ASC":
					case "Direction DESC":
						orderByItems.Add(sortExpression.Replace("Direction", "cust_supp_desc"));
						break;

					case "InvoiceCount ASC":
					case "InvoiceCount DESC":
						orderByItems.Add(sortExpression.Replace("InvoiceCount", "adet"));
						break;

					case "InvoiceAmount ASC":
					case "InvoiceAmount DESC":
						orderByItems.Add(sortExpression.Replace("InvoiceAmount", "tutar"));
						break;




					default:
						break;
				}
			}

			// Reached when every entry was unrecognised. It keeps OrderBy non-empty, because
			// Entity Framework allows Skip only on sorted queries.
			if (orderByItems.Count == 0)
				orderByItems.Add("yearmonth ASC");

			return string.Join(",", orderByItems.ToArray());
		}

		private static string ConvertFilterExpressions2Where(string filterExpressions)
		{
			if (string.IsNullOrEmpty(filterExpressions))
			{
				// "1=1" is true for every row, so a missing filter returns all rows.
				filterExpressions = "1=1";
			}

			// DirectionId comes before Direction because Direction is its prefix. In the other
			// order, DirectionId would become cust_supp_desc followed by Id.
			var result = filterExpressions.ReplaceWCI("CompanyId", "company_id")
									.ReplaceWCI("YearMonth", "yearmonth")
									.ReplaceWCI("DirectionId", "cust_supp")
									.ReplaceWCI("Direction", "cust_supp_desc")
									.ReplaceWCI("InvoiceCount", "adet")
									.ReplaceWCI("InvoiceAmount", "tutar")

									;

			return result;
		}

		protected override InvoiceMonthlySummaryListEntity DataToEntity(invoicesmonthlysummaryview dataClass)
		{

			// A null company_id becomes 0. yearmonth becomes year*100+month, so month 7 of year Y
			// gives Y*100+7, or 0 when null.
			var entity = new InvoiceMonthlySummaryListEntity()
			{
				CompanyId = dataClass.company_id.GetValueOrDefault(),
				YearMonth = dataClass.yearmonth.HasValue ? dataClass.yearmonth.Value.Year * 100 + dataClass.yearmonth.Value.Month : 0,
				DirectionId = dataClass.cust_supp,
				Direction = dataClass.cust_supp_desc,
				InvoiceCount=dataClass.adet,
				InvoiceAmount = (double)dataClass.tutar

			};
			return entity;
		}
	}
}
