/*
 * Serves one page of dealer rows for a grid. Caller-side sort names and a filter string are
 * rewritten into column-level Dynamic LINQ text, and the filtered query is counted, then ordered,
 * paged and turned into list entities. GetDealerList drives the flow. The two static converters
 * only rewrite text and never touch the database. A missing filter falls back to active rows, and
 * a missing or unrecognised sort falls back to title ascending.
 */
using elbelia.data.Context;
using elbelia.data.entity.Sales;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;
using static elbelia.common.HmExtensions;

namespace elbelia.data.Repository.Sales
{
    public class DealerListRepository : BaseRepositoryWithEntity<dealers, DealerListEntity>
    {
        public DealerListRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Count runs before ordering and paging, so totalCount holds the filtered total rather
        /// than the page size. The count and the page are two separate database queries over the
        /// same predicate.
        /// </summary>
        public List<DealerListEntity> GetDealerList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByClause = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereClause = ConvertFilterExpressions2Where(filterExpression);

            var query = EFaturaContext.dealers.AsQueryable().Where(whereClause);
            totalCount = query.Count();
            // A start index past the last match is reset to 0. With 25 matches and startRowIndex
            // 30, 25 < 31, so the first page comes back instead of an empty one.
            if (totalCount < startRowIndex + 1)
                startRowIndex = 0;

            var query2 = query
                            .OrderBy(orderByClause)
                            .Skip(startRowIndex)
                            .Take(maximumRows)
                            .ToList();

            // DataToEntity below is this class's per-row conversion for the fetched rows.
            return DataToEntities(query2);
        }

        /// <summary>
        /// Only the six listed strings, matched exactly, are kept; anything else is dropped.
        /// ["Title ASC", "Email DESC"] becomes "title ASC,email DESC", while ["Foo ASC"] matches
        /// nothing and falls back to "title ASC". A null list makes Any throw.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var sortExpressions2 = new List<string>();
            // The default is added to the caller's own list, so an empty list passed in is changed
            // in place.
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
            if (sortExpressions2.Count == 0)
                sortExpressions2.Add("title ASC");
            return string.Join(",", sortExpressions2.ToArray());
        }

        /// <summary>
        /// Maps entity property names to column names by text substitution through ReplaceWCI,
        /// including DistributorId to distributor_id. IsActive is mapped only in the eight listed
        /// spacing and casing forms, each becoming active_flag = 1 or active_flag = 0.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // A null or empty filter means active dealers only.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            var filterExpressions1 = filterExpressions
                                        .ReplaceWCI("Email", "email")
                                        .ReplaceWCI("Title", "title")
                                        .ReplaceWCI("Phone", "phone")
                                        .ReplaceWCI("DistributorId", "distributor_id")
                                        .ReplaceWCI("IsActive = true", "active_flag = 1")
                                        .ReplaceWCI("IsActive = false", "active_flag = 0")
                                        .ReplaceWCI("IsActive=true", "active_flag = 1")
                                        .ReplaceWCI("IsActive=false", "active_flag = 0")
                                        .ReplaceWCI("IsActive = True", "active_flag = 1")
                                        .ReplaceWCI("IsActive = False", "active_flag = 0")
                                        .ReplaceWCI("IsActive=True", "active_flag = 1")
                                        .ReplaceWCI("IsActive=False", "active_flag = 0");
            return filterExpressions1;
        }

        /// <summary>
        /// Columns are copied one to one, but DistributorTitle is left empty. IsActive is true only
        /// when active_flag is exactly 1, so any other flag value reads as inactive.
        /// </summary>
        protected override DealerListEntity DataToEntity(dealers dataClass)
        {
            var entity = new DealerListEntity();
            entity.Id = dataClass.dbid;
            entity.Title = dataClass.title;
            entity.Phone = dataClass.phone;
            entity.Email = dataClass.email;
            entity.DistributorId = dataClass.distributor_id;
            entity.DistributorTitle = "";
            entity.IsActive = dataClass.active_flag == 1;

            return entity;
        }
    }
}
