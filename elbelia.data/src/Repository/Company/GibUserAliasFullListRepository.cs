/*
 * Serves a paged, sorted and filtered list of rows from gibaliaslistview as
 * GibUserAliasFullListEntity objects. Callers write sort and filter strings using the entity's
 * property names. These are rewritten to the view's column names and passed as string expressions
 * to the System.Linq.Dynamic.Core Where and OrderBy. The count of filtered rows is returned
 * through totalCount before paging is applied.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;

namespace elbelia.data.Repository.Company
{
    public class GibUserAliasFullListRepository : BaseRepositoryWithEntity<gibaliaslistview, GibUserAliasFullListEntity>
    {
        public GibUserAliasFullListRepository(int userId)
        {
            UserId = userId;
        }
        public List<GibUserAliasFullListEntity> GibUserAliasFullList(int startRowIndex, int maximumRows, List<string> sortExpressions,
            string filterExpression, ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);


            // The rewritten filter runs as a Dynamic LINQ predicate, and the count is taken on the
            // filtered query before Skip and Take.
            var query = EFaturaContext.gibaliaslistview.AsQueryable().Where(where);
            totalCount = query.Count();

            // A start past the last filtered row resets paging to the first page. Example: with
            // totalCount 10, a startRowIndex of 10 fails 10 < 11 and becomes 0, while 9 is kept.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }
            var customerData =
                query.OrderBy(orderBy)
                    .Skip(startRowIndex)
                    .Take(maximumRows).ToList();

            return DataToEntities(customerData);
        }


        static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderBys = new List<string>();
            // An empty list receives the default in place, so the caller's own list is changed.
            if (sortExpressions.Count == 0) sortExpressions.Add("GibIdentifier ASC");

            // Only the exact strings listed are mapped, and any other spelling or spacing is
            // dropped. If every entry is dropped, the order falls back to identifier ASC below.
            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "GibIdentifier ASC":
                    case "GibIdentifier DESC":
                        orderBys.Add(sortExpression.Replace("GibIdentifier", "identifier")); break;

                    case "GibTitle ASC":
                    case "GibTitle DESC":
                        orderBys.Add(sortExpression.Replace("GibTitle", "title")); break;

                    case "GibType ASC":
                    case "GibType DESC":
                        orderBys.Add(sortExpression.Replace("GibType", "type")); break;

                    case "GibRegisterTime ASC":
                    case "GibRegisterTime DESC":
                        orderBys.Add(sortExpression.Replace("GibRegisterTime", "registertime")); break;

                    case "GibAliasType ASC":
                    case "GibAliasType DESC":
                        orderBys.Add(sortExpression.Replace("GibAliasType", "aliastype")); break;

                    case "GibAlias ASC":
                    case "GibAlias DESC":
                        orderBys.Add(sortExpression.Replace("GibAlias", "alias")); break;

                    case "GibAliasTime ASC":
                    case "GibAliasTime DESC":
                        orderBys.Add(sortExpression.Replace("GibAliasTime", "aliastime")); break;
                }
            }
            if (orderBys.Count == 0)
                orderBys.Add("identifier ASC");
            return string.Join(",", orderBys.ToArray());
        }

        static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // GibAliasType is rewritten before GibAlias, so the longer name is not cut by the
            // shorter one.
            var where = filterExpressions
                        .ReplaceWCI("GibIdentifier", "identifier")
                        .ReplaceWCI("GibTitle", "title")
                        .ReplaceWCI("GibType", "type")
                        .ReplaceWCI("GibRegisterTime", "registertime")
                        .ReplaceWCI("GibAliasType", "aliastype")
                        .ReplaceWCI("GibAlias", "alias")
                        .ReplaceWCI("GibAliasTime", "aliastime")
                ;
            // "1=1" is a predicate true for every row, so an empty filter returns the whole view.
            if (string.IsNullOrEmpty(where))
            {
                where = "1=1";
            }
            return where;
        }

        protected override GibUserAliasFullListEntity DataToEntity(gibaliaslistview dataClass)
        {
            return new GibUserAliasFullListEntity
            {
                GibIdentifier = dataClass.identifier,
                GibTitle = dataClass.title,
                GibType = dataClass.type,
                GibRegisterTime = dataClass.registertime,
                GibAliasType = dataClass.aliastype,
                GibAlias = dataClass.alias,
                GibAliasTime = dataClass.aliastime
            };
        }
    }
}
