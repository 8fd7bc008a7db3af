/*
 * Returns one page of invoices waiting for action, grouped by direction and status. Sort names and
 * filter text are translated into the waiting view's column names and applied to it as Dynamic
 * LINQ. A full count is taken before the page is cut with Skip and Take. DataToEntity casts each
 * row's numeric columns into the entity's int and double properties.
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
	public class InvoiceWaitingListRepository : BaseRepositoryWithEntity<invoicesactionwaitingview, InvoiceWaitingListEntity>
	{

		public InvoiceWaitingListRepository(int userId)
		{
			this.UserId = userId;
		}
		public List<InvoiceWaitingListEntity> GetInvoiceWaitingList(
													int startRowIndex,
													int maximumRows,
													List<string> sortExpressions,
													string filterExpression,
													ref int totalCount)
		{
			// Both conversions run before any query is built. A null sortExpressions list would
			// throw on its Count, while a null filter is accepted.
			string orderByCondition = ConvertSortExpressions2OrderBy(sortExpressions);
			string whereCondition = ConvertFilterExpressions2Where(filterExpression);

			IQueryable<invoicesactionwaitingview> result = EFaturaContext.invoicesactionwaitingview.AsQueryable().Where(whereCondition).OrderBy(orderByCondition);

			// This query ignores the page, so the caller can size a pager from totalCount. The
			// page itself comes from a second query.
			totalCount = result.Count();
			return DataToEntities(result.Skip(startRowIndex).Take(maximumRows).ToList());




		}

		private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
		{
			List<string> orderByItems = new List<string>();

			// The default is added to the caller's list itself, not to a copy.
			if (sortExpressions.Count == 0)
				sortExpressions.Add("Direction ASC");

			foreach (string sortExpression in sortExpressions)
			{
				// The match is case-sensitive and exact, so "direction asc" or "Direction  ASC"
				// falls to default and adds nothing.
				switch (sortExpression)
				{
					case "CompanyId ASC":
					case "CompanyId DESC":
						orderByItems.Add(sortExpression.Replace("CompanyId", "company_id"));
						break;

					case "Direction ASC":
					case "Direction DESC":
						orderByItems.Add(sortExpression.Replace("Direction", "cust_supp_desc"));
						break;

					// These cases are matched as whole strings, so "DirectionId ASC" can never hit
					// the Direction case above.
					case "DirectionId ASC":
					case "DirectionId DESC":
						orderByItems.Add(sortExpression.Replace("DirectionId", "cust_supp"));
						break;

					case "InvoiceStatus ASC":
					case "InvoiceStatus DESC":
						orderByItems.Add(sortExpression.Replace("InvoiceStatus", "status_desc"));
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

			// Used when no entry was recognised, so Skip still has a sorted query.
			if (orderByItems.Count == 0)
				orderByItems.Add("cust_supp_desc ASC");
			// For example, ["InvoiceStatus DESC", "InvoiceAmount ASC"] gives "status_desc
			// DESC,tutar ASC".
			return string.Join(",", orderByItems.ToArray());
		}

		private static string ConvertFilterExpressions2Where(string filterExpressions)
		{
			if (string.IsNullOrEmpty(filterExpressions))
			{
				filterExpressions = "1=1";
			}

			// Each Id name is replaced before the shorter name it starts with: DirectionId before
			// Direction, and InvoiceStatusId before InvoiceStatus. Otherwise the shorter rewrite
			// would consume part of the longer name.
			var result = filterExpressions.ReplaceWCI("CompanyId", "company_id")
									.ReplaceWCI("DirectionId", "cust_supp")
									.ReplaceWCI("Direction", "cust_supp_desc")
									.ReplaceWCI("InvoiceStatusId", "status")
									.ReplaceWCI("InvoiceStatus", "status_desc")
									.ReplaceWCI("InvoiceCount", "adet")
									.ReplaceWCI("InvoiceAmount", "tutar")

									;

			return result;
		}

		protected override InvoiceWaitingListEntity DataToEntity(invoicesactionwaitingview dataClass)
		{

			// Direct casts are used here. A null company_id, status or adet in a row would fail on
			// the cast instead of becoming 0.
			var entity = new InvoiceWaitingListEntity()
			{
				CompanyId = (int)dataClass.company_id,
				DirectionId=dataClass.cust_supp,
				Direction = dataClass.cust_supp_desc,
				InvoiceStatusId=(int)dataClass.status,
				InvoiceStatus = dataClass.status_desc,
				InvoiceCount = (int)dataClass.adet,
				InvoiceAmount = (double)dataClass.tutar

			};
			return entity;
		}
	}
}
