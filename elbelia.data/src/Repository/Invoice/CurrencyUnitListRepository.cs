/*
 * Returns one page of currency code rows, filtered by active flag and sorted, as list entities,
 * and reports the total matching count through a ref parameter. Sort requests are translated into
 * column names before the Dynamic LINQ query runs. DataToEntity defines how one row maps to an
 * entity.
 */
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Invoice
{
    public class CurrencyUnitListRepository : BaseRepositoryWithEntity<currencycode, CurrencyUnitListEntity>
    {
        public CurrencyUnitListRepository(int userId)
        {
            this.UserId = userId;
        }

        public List<CurrencyUnitListEntity> GetCurrencyUnitList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string order = ConvertSortExpressions2OrderBy(sortExpressions);
            // Only the exact string "IsActive = false" selects inactive rows; any other filter,
            // including null or empty, shows active rows.
            string filter = filterExpression == "IsActive = false" ? "active_flag = 0" : "active_flag = 1";

            var query = EFaturaContext.currencycode.AsQueryable().Where(filter);
            totalCount = query.Count();
            // A start past the end resets paging to the first row; e.g. totalCount 5 and
            // startRowIndex 10 returns rows from 0 instead of an empty page.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }
            var data = query.OrderBy(order).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(data);
        }

        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> order = new List<string>();
            // This adds the default to the caller's own list.
            if (sortExpressions.Count == 0) sortExpressions.Add("CurrencyUnitCode ASC");
            foreach (string sortExpression in sortExpressions)
            {
                // Only these four exact strings are kept, so no other text reaches the dynamic
                // OrderBy.
                switch (sortExpression)
                {
                    case "CurrencyUnitCode ASC":
                    case "CurrencyUnitCode DESC":
                        order.Add(sortExpression.Replace("CurrencyUnitCode", "code"));
                        break;
                    case "CurrencyUnitDesc ASC":
                    case "CurrencyUnitDesc DESC":
                        order.Add(sortExpression.Replace("CurrencyUnitDesc", "desc"));
                        break;
                }
            }
            if (order.Count == 0)
                order.Add("code ASC");
            // For example, ["CurrencyUnitDesc DESC", "CurrencyUnitCode ASC"] gives "desc DESC,code
            // ASC".
            return string.Join(",", order.ToArray());
        }

        protected override CurrencyUnitListEntity DataToEntity(currencycode dataClass)
        {
            CurrencyUnitListEntity entity = new CurrencyUnitListEntity();
            entity.Id = dataClass.dbid;
            entity.CurrencyUnitCode = dataClass.code;
            entity.CurrencyUnitDesc = dataClass.desc;
            // Any flag value other than 1 maps to inactive.
            entity.IsActive = dataClass.active_flag == 1;
            return entity;
        }
    }
}
