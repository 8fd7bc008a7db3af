/*
 * Serves one page of user rows from the usercompanylistview view, each tied to a company and a
 * role type. GetUserCompanyList converts the sort list and filter text into dynamic LINQ strings
 * over view columns and counts the filtered rows. It then orders, skips and takes one page and
 * maps it to UserCompanyListEntity. Several entity names differ from their columns in ways that
 * are easy to swap: UserName reads title and LoginName reads name, in sorting, filtering and
 * mapping alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.User;

namespace elbelia.data.Repository.User
{
    public class UserCompanyListRepository : BaseRepositoryWithEntity<usercompanylistview, UserCompanyListEntity>
    {
        /// <summary>
        /// Stores the caller's user id; the base constructor chain has already created the context.
        /// </summary>
        public UserCompanyListRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// totalCount receives the filtered count before paging. sortExpressions must not be null
        /// and may gain default entries.
        /// </summary>
        public List<UserCompanyListEntity> GetUserCompanyList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByString = ConvertSortExpressions2OrderBy(sortExpressions);

            var whereString = ConvertFilterExpressions2Where(filterExpression);

            var companyUserListView = EFaturaContext.usercompanylistview
                .Where(whereString)
                .AsQueryable();

            totalCount = companyUserListView.Count();

            // Restarts at row 0 when the start lies past the last match. With 3 matches and
            // startRowIndex 3, 3 < 4 holds, so the first page is returned.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }

            var users = companyUserListView.OrderBy(orderByString)
                .Skip(startRowIndex)
                .Take(maximumRows)
                .ToList();
            return DataToEntities(users);
        }

        /// <summary>
        /// Maps exact "Property ASC/DESC" strings to view columns and joins them with commas, for
        /// example ["LoginName DESC"] gives "name DESC". Any unmatched string is dropped without
        /// error.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderByExpressions = new List<string>();
            // An empty list gets two defaults added in place, which turn into "roletype_id
            // ASC,title ASC". Users are ordered by role type and then by the title column.
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("MaxRoleTypeId ASC");
                sortExpressions.Add("UserName ASC");
            }

            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "UserName ASC":
                    case "UserName DESC":
                        orderByExpressions.Add(sortExpression.Replace("UserName", "title"));
                        break;
                    case "LoginName ASC":
                    case "LoginName DESC":
                        orderByExpressions.Add(sortExpression.Replace("LoginName", "name"));
                        break;
                    case "Email ASC":
                    case "Email DESC":
                        orderByExpressions.Add(sortExpression.Replace("Email", "email"));
                        break;
                    case "Phone ASC":
                    case "Phone DESC":
                        orderByExpressions.Add(sortExpression.Replace("Phone", "telefon"));
                        break;
                    case "CreateDate ASC":
                    case "CreateDate DESC":
                        orderByExpressions.Add(sortExpression.Replace("CreateDate", "create_datetime"));
                        break;
                    // Sorting by MustChangePasswordDesc orders by the numeric pass_changed column,
                    // not by the text that DataToEntity builds from it.
                    case "MustChangePasswordDesc ASC":
                    case "MustChangePasswordDesc DESC":
                        orderByExpressions.Add(sortExpression.Replace("MustChangePasswordDesc", "pass_changed"));
                        break;
                    case "LastLoginDate ASC":
                    case "LastLoginDate DESC":
                        orderByExpressions.Add(sortExpression.Replace("LastLoginDate", "lastlogin"));
                        break;
                    case "LastLoginIP ASC":
                    case "LastLoginIP DESC":
                        orderByExpressions.Add(sortExpression.Replace("LastLoginIP", "lastloginip"));
                        break;
                    case "LastAccessToken ASC":
                    case "LastAccessToken DESC":
                        orderByExpressions.Add(sortExpression.Replace("LastAccessToken", "accesstoken"));
                        break;
                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyId", "company_id"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyName", "company_name"));
                        break;
                    // The MaxRoleType properties sort on the view's roletype_id and roletype_desc
                    // columns.
                    case "MaxRoleTypeId ASC":
                    case "MaxRoleTypeId DESC":
                        orderByExpressions.Add(sortExpression.Replace("MaxRoleTypeId", "roletype_id"));
                        break;
                    case "MaxRoleTypeDesc ASC":
                        orderByExpressions.Add(sortExpression.Replace("MaxRoleTypeDesc", "roletype_desc"));
                        break;
                    case "MaxRoleTypeDesc DESC":
                        orderByExpressions.Add(sortExpression.Replace("MaxRoleTypeDesc", "roletype_desc"));
                        break;
                }
            }
            // Falls back to the same two keys when nothing matched.
            if (orderByExpressions.Count == 0)
            {
                orderByExpressions.Add("roletype_id ASC");
                orderByExpressions.Add("title ASC");
            }
            return string.Join(",", orderByExpressions.ToArray());
        }

        /// <summary>
        /// Rewrites property names to view columns in sequence, each step working on the previous
        /// result. The filter also accepts Department, which has no sort mapping.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // No filter means active users only; this default becomes "active_flag = 1" later in
            // the chain.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            var whereString = filterExpressions.ReplaceWCI("UserName", "title")
                .ReplaceWCI("Department", "department")
                .ReplaceWCI("LoginName", "name")
                .ReplaceWCI("Email", "email")
                .ReplaceWCI("Phone", "telefon")
                .ReplaceWCI("CreateDate", "create_datetime")
                .ReplaceWCI("MustChangePasswordDesc", "pass_changed")
                .ReplaceWCI("LastLoginDate", "lastlogin")
                .ReplaceWCI("LastAccessToken", "accesstoken")
                .ReplaceWCI("LastLoginIP", "lastloginip")
                .ReplaceWCI("CompanyId", "company_id")
                .ReplaceWCI("CompanyName", "company_name")
                .ReplaceWCI("MaxRoleTypeId", "roletype_id")
                .ReplaceWCI("MaxRoleTypeDesc", "roletype_desc")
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
        /// Copies one view row into a new entity. MustChangePasswordDesc is "Evet" when
        /// pass_changed is 0 and empty otherwise, and IsActive and ReceiveIncInvEmail hold only
        /// when their flag is 1. A null roletype_id becomes 0, and TaxNumber comes from
        /// company_vergino. The result is never null, so every row of the page is kept.
        /// </summary>
        protected override UserCompanyListEntity DataToEntity(usercompanylistview dataClass)
        {
            var dataTarget = new UserCompanyListEntity
            {
                Id = dataClass.dbid,
                UserName = dataClass.title,
                LoginName = dataClass.name,
                Email = dataClass.email,
                Phone = dataClass.telefon,
                CreateDate = dataClass.create_datetime,
                MustChangePasswordDesc = dataClass.pass_changed == 0 ? "Evet" : "",
                LastLoginDate = dataClass.lastlogin,
                LastLoginIP = dataClass.lastloginip,
                LastAccessToken = dataClass.accesstoken,
                IsActive = dataClass.active_flag == 1,
                CompanyId = dataClass.company_id,
                CompanyName = dataClass.company_name,
                TaxNumber = dataClass.company_vergino,
                ReceiveIncInvEmail = dataClass.incinvemail_flag == 1,
                MaxRoleTypeDesc = dataClass.roletype_desc,
                MaxRoleTypeId = dataClass.roletype_id ?? 0
            };
            return dataTarget;
        }
    }
}
