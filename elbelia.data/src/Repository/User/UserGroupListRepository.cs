/*
 * Serves one page of user groups from the usergrouplistview view. GetUserGroupList converts the
 * sort list and filter text into dynamic LINQ strings over view columns and counts the filtered
 * rows. It then orders, skips and takes one page and maps each row to a UserGroupListEntity
 * carrying only id, name and active flag.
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
    public class UserGroupListRepository : BaseRepositoryWithEntity<usergrouplistview, UserGroupListEntity>
    {
        /// <summary>
        /// Stores the caller's user id after the base chain has created the context.
        /// </summary>
        public UserGroupListRepository(int userId)
        {
            UserId = userId;
        }
        public List<UserGroupListEntity> GetUserGroupList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression,
            ref int totalCount)
        {
            var orderByString = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereString = ConvertFilterExpressions2Where(filterExpression);

            var userGroupListView = EFaturaContext.usergrouplistview
                .Where(whereString)
                .AsQueryable();

            totalCount = userGroupListView.Count();

            // Handles a start index past the last match: with 8 matches and startRowIndex 20, 8 <
            // 21 holds and paging restarts at the first row.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }

            var userGroups = userGroupListView.OrderBy(orderByString)
                .Skip(startRowIndex)
                .Take(maximumRows)
                .ToList();
            return DataToEntities(userGroups);
        }

        /// <summary>
        /// Accepts exact "UserGroupName", "CompanyId" or "CompanyName" strings with ASC or DESC and
        /// comma-joins their columns. An empty list gets "UserGroupName ASC" added in place, and
        /// unmatched strings are dropped.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderByExpressions = new List<string>();
            if (sortExpressions.Count == 0)
                sortExpressions.Add("UserGroupName ASC");

            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "UserGroupName ASC":
                    case "UserGroupName DESC":
                        orderByExpressions.Add(sortExpression.Replace("UserGroupName", "name"));
                        break;
                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyId", "company_id"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyName", "company_name"));
                        break;
                }
            }

            // Fallback when nothing matched, so the query is always ordered before Skip.
            if (orderByExpressions.Count == 0)
                orderByExpressions.Add("name ASC");
            return string.Join(",", orderByExpressions.ToArray());
        }

        /// <summary>
        /// An empty filter selects active groups only. Company fields can be filtered, although
        /// DataToEntity does not copy them into the entity.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            var whereString = filterExpressions
                .ReplaceWCI("UserGroupName", "name")
                .ReplaceWCI("CompanyId", "company_id")
                .ReplaceWCI("CompanyName", "company_name")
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
        /// Only active_flag 1 counts as active, and the method never returns null.
        /// </summary>
        protected override UserGroupListEntity DataToEntity(usergrouplistview dataClass)
        {
            var dataTarget = new UserGroupListEntity
            {
                Id = dataClass.dbid,
                UserGroupName = dataClass.name,
                IsActive = dataClass.active_flag == 1
            };
            return dataTarget;
        }
    }
}
