/*
 * Serves one page of roles from the rolelistview view. GetRoleList builds dynamic LINQ order and
 * filter strings over the view's columns, counts the filtered rows, then orders, skips and takes
 * one page. DataToEntity looks up each row's last updating user by id in the users set, so
 * converting a page of n roles issues n further queries on the same context. UserId is never set
 * here and stays 0.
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
    public class RoleListRepository : BaseRepositoryWithEntity<rolelistview, RoleListEntity>
    {
        public List<RoleListEntity> GetRoleList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByString = ConvertSortExpressions2OrderBy(sortExpressions);

            var whereString = ConvertFilterExpressions2Where(filterExpression);

            var roleListView = EFaturaContext.rolelistview
                .Where(whereString)
                .AsQueryable();

            totalCount = roleListView.Count();

            // A start index past the last match restarts at row 0. With 5 matches and
            // startRowIndex 5, 5 < 6 holds and the first page comes back.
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
        /// Maps exact "Property ASC/DESC" strings to view columns and comma-joins them, so
        /// ["IsActive DESC", "RoleName ASC"] gives "active_flag DESC,name ASC". Unmatched strings
        /// are dropped.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderByExpressions = new List<string>();
            // An empty list receives two default keys in place, role type ascending and then name
            // descending, which convert to "roletype_id ASC,name DESC".
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("RoleTypeId ASC");
                sortExpressions.Add("RoleName DESC");
            }

            foreach (var sortExpression in sortExpressions)
                switch (sortExpression)
                {
                    case "RoleName ASC":
                    case "RoleName DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleName", "name"));
                        break;
                    case "RoleTitle ASC":
                    case "RoleTitle DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTitle", "title"));
                        break;
                    case "RoleTypeId ASC":
                    case "RoleTypeId DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTypeId", "roletype_id"));
                        break;
                    case "RoleTypeName ASC":
                    case "RoleTypeName DESC":
                        orderByExpressions.Add(sortExpression.Replace("RoleTypeName", "roletype_name"));
                        break;
                    case "IsActive ASC":
                    case "IsActive DESC":
                        orderByExpressions.Add(sortExpression.Replace("IsActive", "active_flag"));
                        break;
                }
            // Uses the same two-key order when every supplied entry was unmatched.
            if (orderByExpressions.Count == 0)
            {
                orderByExpressions.Add("roletype_id ASC");
                orderByExpressions.Add("name DESC");
            }
            return string.Join(",", orderByExpressions.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            // Substitutions run in sequence on the previous result: property names first, then the
            // IsActive and IsCompanyRequired boolean spellings. Each spelling is paired with a
            // test on its numeric flag column, for example "IsCompanyRequired = true" with
            // "companyrequired = 1".
            var whereString = filterExpressions
                .ReplaceWCI("RoleName", "name")
                .ReplaceWCI("RoleTitle", "title")
                .ReplaceWCI("RoleTypeId", "roletype_id")
                .ReplaceWCI("RoleTypeName", "roletype_name")
                .ReplaceWCI("IsActive = true", "active_flag = 1")
                .ReplaceWCI("IsActive = false", "active_flag = 0")
                .ReplaceWCI("IsActive=true", "active_flag = 1")
                .ReplaceWCI("IsActive=false", "active_flag = 0")
                .ReplaceWCI("IsActive = True", "active_flag = 1")
                .ReplaceWCI("IsActive = False", "active_flag = 0")
                .ReplaceWCI("IsActive=True", "active_flag = 1")
                .ReplaceWCI("IsActive=False", "active_flag = 0")
                .ReplaceWCI("IsCompanyRequired = true", "companyrequired = 1")
                .ReplaceWCI("IsCompanyRequired = false", "companyrequired = 0")
                .ReplaceWCI("IsCompanyRequired=true", "companyrequired = 1")
                .ReplaceWCI("IsCompanyRequired=false", "companyrequired = 0")
                .ReplaceWCI("IsCompanyRequired = True", "companyrequired = 1")
                .ReplaceWCI("IsCompanyRequired = False", "companyrequired = 0")
                .ReplaceWCI("IsCompanyRequired=True", "companyrequired = 1")
                .ReplaceWCI("IsCompanyRequired=False", "companyrequired = 0");

            return whereString;
        }

        protected override RoleListEntity DataToEntity(rolelistview dataClass)
        {
            // Runs during DataToEntities after the page has been materialized, with one query per
            // row. SingleOrDefault gives null when no user matches, which leaves LastUpdatingUser
            // empty, and throws if two users share the id.
            var user = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            // Flags count as true only when they equal 1, and a missing update_datetime becomes
            // the default DateTime value.
            var dataTarget = new RoleListEntity
            {
                Id = dataClass.dbid,
                RoleName = dataClass.name,
                RoleTitle = dataClass.title,
                RoleTypeId = dataClass.roletype_id,
                RoleTypeName = dataClass.roletype_name,
                IsActive = dataClass.active_flag == 1,
                IsCompanyRequired = dataClass.companyrequired == 1,
                LastUpdatingUser = user?.name ?? "",
                LastUpdatingDatetime = dataClass.update_datetime.GetValueOrDefault()
            };
            return dataTarget;
        }
    }
}
