/*
 * Pages through erp_system rows as SourceSystemListEntity objects, using a fixed active or
 * inactive filter and a sort string translated from entity property names into column names for
 * System.Linq.Dynamic.Core.
 */
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class SourceSystemListRepository : BaseRepositoryWithEntity<erp_system, SourceSystemListEntity>
    {
        public SourceSystemListRepository(int userId)
        {
            UserId = userId;
        }


        public List<SourceSystemListEntity> GetSourceSystemList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderExpressions = ConvertSortExpressions2OrderBy(sortExpressions);

            // Only the exact text "IsActive = false" lists inactive rows; every other value, null
            // included, lists active rows, and the rest of the filter is ignored.
            string filter = filterExpression == "IsActive = false" ? "active_flag = 0" : "active_flag = 1";

            var query = EFaturaContext.erp_system.AsQueryable().Where(filter);

            totalCount = query.Count();

            // A start index past the last row falls back to the first page; with 3 rows and
            // startRowIndex 5, 3 < 6.
            if (totalCount < (startRowIndex + 1))
                startRowIndex = 0;

            var data = query.OrderBy(orderExpressions).Skip(startRowIndex).Take(maximumRows).ToList();

            return DataToEntities(data);
        }



        /// <summary>
        /// Exact-match translation of SourceSystemCode and SourceSystemName. An empty list is
        /// filled in place with "SourceSystemCode ASC", and if nothing matches the result is "code
        /// ASC", so the ordering is never empty before Skip.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> orderStr = new List<string>();
            // orderby
            if (sortExpressions.Count == 0)
                sortExpressions.Add("SourceSystemCode ASC");

            foreach (string expr in sortExpressions)
            {
                if (expr == "SourceSystemCode ASC" || expr == "SourceSystemCode DESC")
                    orderStr.Add(expr.Replace("SourceSystemCode", "code"));
                if (expr == "SourceSystemName ASC" || expr == "SourceSystemName DESC")
                    orderStr.Add(expr.Replace("SourceSystemName", "erp_name_version"));
            }
            if (orderStr.Count == 0)
                orderStr.Add("code ASC");
            String tmpS = String.Join(",", orderStr.ToArray());
            return tmpS;
        }        

        protected override SourceSystemListEntity DataToEntity(erp_system dataClass)
        {
            SourceSystemListEntity entity = new SourceSystemListEntity();
            // Id is taken from erp_id, the same key that SourceSystemRepository uses to look rows
            // up.
            entity.Id = dataClass.erp_id;
            entity.SourceSystemName = dataClass.erp_name_version;
            entity.SourceSystemCode = dataClass.code;

            entity.IsActive = dataClass.active_flag == 1;

            return entity;
        }
    }
}
