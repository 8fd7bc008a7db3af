/*
 * Returns one page of measure-unit rows for a list view, as MeasureUnitListEntity objects. The
 * rows are filtered on their active flag and sorted with Dynamic LINQ strings. The caller's sort
 * keys, written as entity property names, are checked against a fixed set of strings and turned
 * into column names before they reach the query.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.Invoice;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Transactions;

namespace elbelia.data.Repository.Invoice
{
    public class MeasureUnitListRepository : BaseRepositoryWithEntity<invoicedquantitycode, MeasureUnitListEntity>
    {
        public MeasureUnitListRepository(int userId)
        {
            UserId = userId;
        }
        public List<MeasureUnitListEntity> GetMeasureUnitList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            // Only the exact text "IsActive = false" selects inactive rows, and any other filter
            // text, including null, selects active ones. The caller's text itself never enters the
            // query.
            string whereExpression = filterExpression == "IsActive = false" ? "active_flag = 0" : "active_flag = 1";
            var customerList = EFaturaContext.invoicedquantitycode.AsQueryable().Where(whereExpression);
            // Through ref, totalCount returns the full filtered count before paging, for the
            // caller's pager.
            totalCount = customerList.Count();
            // A start index past the end resets to the first page. For example, with totalCount 25
            // and startRowIndex 25, 25 < 26 holds, so rows 0 to maximumRows-1 are returned rather
            // than an empty list.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }
            var result = customerList.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(result);
        }
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortExpressionsList = new List<string>();
            // An empty list gets a default code sort added, and this mutates the caller's list. If
            // every entry is unrecognised the result falls back to an ascending code sort.
            if (sortExpressions.Count == 0) sortExpressions.Add("MeasureUnitCode ASC");
            foreach (string sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "MeasureUnitCode ASC":
                    case "MeasureUnitCode DESC":
                        // Only these four exact strings are accepted. For example,
                        // ["MeasureUnitDesc DESC", "MeasureUnitCode ASC"] becomes "desc DESC,code
                        // ASC", and any other entry is dropped.
                        sortExpressionsList.Add(sortExpression.Replace("MeasureUnitCode", "code"));
                        break;
                    case "MeasureUnitDesc ASC":
                    case "MeasureUnitDesc DESC":
                        sortExpressionsList.Add(sortExpression.Replace("MeasureUnitDesc", "desc"));
                        break;
                }
            }
            if (sortExpressionsList.Count == 0) sortExpressionsList.Add("code ASC");
            return string.Join(",", sortExpressionsList.ToArray());
        }
        protected override MeasureUnitListEntity DataToEntity(invoicedquantitycode dataClass)
        {
            // Unlike MeasureUnitRepository.DataToEntity, this does no users lookup, so listing a
            // page costs no extra queries per row.
            return new MeasureUnitListEntity
            {
                Id = dataClass.dbid,
                MeasureUnitCode = dataClass.code,
                MeasureUnitDesc = dataClass.desc,
                IsActive = dataClass.active_flag == 1,
            };
        }
    }
}
