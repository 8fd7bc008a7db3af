/*
 * Serves one page of distributor rows. Sort names and a filter string are turned into column-level
 * Dynamic LINQ text, and the filtered query is counted, ordered, paged and converted to list
 * entities. GetDistributorList runs the flow, and the static converters only rewrite text. A
 * missing filter falls back to active rows, and a missing or unknown sort falls back to title
 * ascending.
 */
using elbelia.data.Context;
using elbelia.data.entity.Sales;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Sales
{
    public class DistributorListRepository : BaseRepositoryWithEntity<distributors, DistributorListEntity>
    {
        public DistributorListRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// totalCount is set from the filtered query before ordering and paging. That count and the
        /// page fetch are two separate database queries.
        /// </summary>
        public List<DistributorListEntity> GetDistributorList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByClause = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereClause = ConvertFilterExpressions2Where(filterExpression);

            var query = EFaturaContext.distributors.AsQueryable().Where(whereClause);
            totalCount = query.Count();
            // With 10 matches and startRowIndex 10, 10 < 11 resets the start to 0, so a page past
            // the end returns the first page.
            if (totalCount < startRowIndex + 1)
                startRowIndex = 0;

            var query2 = query
                            .OrderBy(orderByClause)
                            .Skip(startRowIndex)
                            .Take(maximumRows)
                            .ToList();

            return DataToEntities(query2);
        }

        /// <summary>
        /// Exact matches on the six listed strings are kept and lowercased to column names;
        /// anything else is skipped. ["Phone DESC", "Bad"] gives "phone DESC", and an all-unknown
        /// list gives "title ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var sortExpressions2 = new List<string>();
            // An empty list gets the default appended in place, so the caller's list is modified.
            // A null list makes Any throw.
            if (!sortExpressions.Any())
                sortExpressions.Add("Title ASC");

            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "Title ASC":
                    case "Title DESC":
                        sortExpressions2.Add(sortExpression.Replace("Title", "title"));
                        break;

                    case "Phone ASC":
                    case "Phone DESC":
                        sortExpressions2.Add(sortExpression.Replace("Phone", "phone"));
                        break;

                    case "Email ASC":
                    case "Email DESC":
                        sortExpressions2.Add(sortExpression.Replace("Email", "email"));
                        break;

                    default:
                        break;
                }
            }
            if (!sortExpressions2.Any())
                sortExpressions2.Add("title ASC");
            return string.Join(",", sortExpressions2.ToArray());
        }

        /// <summary>
        /// A null or empty filter becomes active distributors only.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            // string.Replace is case-sensitive, so only these exact spellings are rewritten. For
            // example, "Title = \"A\" and IsActive=true" becomes "title = \"A\" and active_flag =
            // 1". No distributor id mapping exists here, unlike the dealer list.
            var filterExpressions1 = filterExpressions
                                        .Replace("Email", "email")
                                        .Replace("Title", "title")
                                        .Replace("Phone", "phone")
                                        .Replace("IsActive = true", "active_flag = 1")
                                        .Replace("IsActive = false", "active_flag = 0")
                                        .Replace("IsActive=true", "active_flag = 1")
                                        .Replace("IsActive=false", "active_flag = 0")
                                        .Replace("IsActive = True", "active_flag = 1")
                                        .Replace("IsActive = False", "active_flag = 0")
                                        .Replace("IsActive=True", "active_flag = 1")
                                        .Replace("IsActive=False", "active_flag = 0");
            return filterExpressions1;
        }

        /// <summary>
        /// IsActive holds only for active_flag exactly 1.
        /// </summary>
        protected override DistributorListEntity DataToEntity(distributors dataClass)
        {
            var entity = new DistributorListEntity();
            entity.Id = dataClass.dbid;
            entity.Title = dataClass.title;
            entity.Phone = dataClass.phone;
            entity.Email = dataClass.email;
            entity.IsActive = dataClass.active_flag == 1;

            return entity;
        }
    }
}
