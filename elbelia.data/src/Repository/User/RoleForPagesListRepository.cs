/*
 * Serves one page of rows from the allrolesforpages view, each holding a role name, a relative
 * page URI and a role type. GetRoleForPagesList converts the sort list and filter text into
 * dynamic LINQ strings over view columns and counts the filtered rows. It then orders, skips and
 * takes one page and maps it to RoleForPagesListEntity. The class has no constructor of its own,
 * so UserId stays 0 while CoreRepository still creates the context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.User;

namespace elbelia.data.Repository.User
{
    public class RoleForPagesListRepository : BaseRepositoryWithEntity<allrolesforpages, RoleForPagesListEntity>
    {
        public List<RoleForPagesListEntity> GetRoleForPagesList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByString = ConvertSortExpressions2OrderBy(sortExpressions);

            var whereString = ConvertFilterExpressions2Where(filterExpression);

            var roleListView = EFaturaContext.allrolesforpages
                .Where(whereString)
                .AsQueryable();

            totalCount = roleListView.Count();

            // totalCount already holds the filtered count before paging. A start at or past that
            // count, for example 10 with 10 matches, gives 10 < 11 and returns the first page
            // instead.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }

            var users = roleListView.OrderBy(orderByString)
                .Skip(startRowIndex)
                .Take(maximumRows)
                .ToList();
            return DataToEntities(users);
        }

        /// <summary>
        /// Maps exact "Property ASC/DESC" strings to view columns and comma-joins them; both
        /// RoleTypeName directions sort on title. Unmatched strings fall out of the switch without
        /// being added, and an empty list gets its default added in place.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            if (sortExpressions.Count == 0)
                sortExpressions.Add("RelativePageUri ASC");

            var orderByExpressions = new List<string>();
            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "RelativePageUri ASC":
                    case "RelativePageUri DESC":
                        orderByExpressions.Add(sortExpression.Replace("RelativePageUri", "relativepageuri"));
                        break;
                    case "RoleName ASC":
                    case "RoleName DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleName", "rolename"));
                        break;
                    case "RoleTypeId ASC":
                    case "RoleTypeId DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTypeId", "roletype_id"));
                        break;
                    case "RoleTypeName ASC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTypeName", "title"));
                        break;
                    case "RoleTypeName DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTypeName", "title"));
                        break;
                }
            }
            // Fallback when nothing matched, so OrderBy, and the Skip after it, always has a key.
            if (orderByExpressions.Count == 0)
                orderByExpressions.Add("relativepageuri ASC");
            return string.Join(",", orderByExpressions.ToArray());
        }

        /// <summary>
        /// An empty filter selects active rows only. Property names are then rewritten to column
        /// names in order, and each listed IsActive = true/false spelling is paired with a test on
        /// the numeric active_flag column.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            var whereString = filterExpressions
                .ReplaceWCI("RoleName", "rolename")
                .ReplaceWCI("RelativePageUri", "relativepageuri")
                .ReplaceWCI("RoleTypeId", "roletype_id")
                .ReplaceWCI("RoleTypeName", "title")
                .ReplaceWCI("IsActive = true", "active_flag = 1")
                .ReplaceWCI("IsActive = false", "active_flag = 0")
                .ReplaceWCI("IsActive=true", "active_flag = 1")
                .ReplaceWCI("IsActive=false", "active_flag = 0")
                .ReplaceWCI("IsActive = True", "active_flag = 1")
                .ReplaceWCI("IsActive = False", "active_flag = 0")
                .ReplaceWCI("IsActive=True", "active_flag = 1")
                .ReplaceWCI("IsActive=False", "active_flag = 0");
            return whereString;
        }

        /// <summary>
        /// Id is always set to 0, so it cannot tell these rows apart. IsActive holds only for
        /// active_flag 1.
        /// </summary>
        protected override RoleForPagesListEntity DataToEntity(allrolesforpages dataClass)
        {
            var dataTarget = new RoleForPagesListEntity
            {
                Id = 0,
                RoleName = dataClass.rolename,
                RelativePageUri = dataClass.relativepageuri,
                RoleTypeId = dataClass.roletype_id,
                RoleTypeName = dataClass.title,
                IsActive = dataClass.active_flag == 1
            };
            return dataTarget;
        }
    }
}
