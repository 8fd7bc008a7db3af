/*
 * Serves user lists from the userlistview view and handles password-reset requests against the
 * users table. Callers pass filters and sort orders written with entity property names. The two
 * private converters rewrite those names into view column names before System.Linq.Dynamic.Core
 * parses them as strings. GetUserList filters, counts, sorts and pages in that order, and
 * DataToEntity maps each view row back to a UserListEntity.
 */
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.User;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.User
{
    public class UserListRepository : BaseRepositoryWithEntity<userlistview, UserListEntity>
    {
        public List<UserListEntity> ForgotUsers(string email)
        {
            // The address goes in as the @0 parameter, not into the expression text. Because the
            // filter is not empty, the active-only default is not added, so inactive users with
            // this email are returned too.
            var where = ConvertFilterExpressions2Where("Email == @0");
            var data = EFaturaContext.userlistview.AsQueryable().Where(where, email);

            var dataClasses = data.ToList();
            return this.DataToEntities(dataClasses);
        }

        /// <summary>
        /// Requires both login name and email to match and returns null when none does. Otherwise
        /// it stores a new Guid as accesstoken, replaces password with a fixed text, sets
        /// pass_changed to 0 and returns the Guid as a string.
        /// </summary>
        public string ResetPassword(string email, string loginname)
        {
            var usr = EFaturaContext.users.Where(u => u.name == loginname && u.email == email).FirstOrDefault();
            if (usr == null)
            {
                return null;
            }
            else
            {
                var cg = Guid.NewGuid();
                usr.accesstoken = cg;
                usr.password = "reset requested";
                // pass_changed 0 is what DataToEntity shows as MustChangePasswordDesc "Evet".
                usr.pass_changed = 0;
                usr.update_datetime = System.DateTime.Now;
                EFaturaContext.SaveChanges();
                return cg.ToString();
            }
        }

        /// <summary>
        /// The reset and lookup methods above do not use UserId, so this form is enough for them.
        /// </summary>
        public UserListRepository()
        {
        }

        public UserListRepository(int userId)
        {
            this.UserId = userId;
        }

        public List<UserListEntity> GetUserList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            var where = ConvertFilterExpressions2Where(filterExpression);

            var data = EFaturaContext.userlistview.AsQueryable().Where(where);
            // totalCount is the filtered count before paging, returned through ref.
            totalCount = data.Count();

            // A start index at or past the end falls back to the first page. With 25 matching
            // rows, start 25 or 30 becomes 0, while start 20 with maximumRows 10 returns rows 20
            // to 24.
            startRowIndex = startRowIndex < totalCount ? startRowIndex : 0;
            var dataClasses = data.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();
            return this.DataToEntities(dataClasses);
        }

        /// <summary>
        /// Each entry must equal one of the exact strings below: property name, one space, then ASC
        /// or DESC. Anything else is dropped without error. Example: ["Email DESC", "UserName ASC"]
        /// gives "email DESC,title ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var sortList = new List<string>();
            if (sortExpressions == null) sortExpressions = new List<string>();
            // A null or empty list sorts by user name. An empty list passed in has this entry
            // added to it.
            if (sortExpressions.Count == 0) sortExpressions.Add("UserName ASC");
            foreach (var item in sortExpressions)
            {
                switch (item)
                {
                    case "UserName ASC":
                    case "UserName DESC":
                        sortList.Add(item.Replace("UserName", "title"));
                        break;

                    case "LoginName ASC":
                    case "LoginName DESC":
                        sortList.Add(item.Replace("LoginName", "name"));
                        break;

                    case "Email ASC":
                    case "Email DESC":
                        sortList.Add(item.Replace("Email", "email"));
                        break;

                    case "Phone ASC":
                    case "Phone DESC":
                        sortList.Add(item.Replace("Phone", "telefon"));
                        break;

                    case "CreateDate ASC":
                    case "CreateDate DESC":
                        sortList.Add(item.Replace("CreateDate", "create_datetime"));
                        break;

                    case "MustChangePasswordDesc ASC":
                    case "MustChangePasswordDesc DESC":
                        sortList.Add(item.Replace("MustChangePasswordDesc", "pass_changed"));
                        break;

                    case "LastLoginDate ASC":
                    case "LastLoginDate DESC":
                        sortList.Add(item.Replace("LastLoginDate", "lastlogin"));
                        break;

                    case "LastLoginIP ASC":
                    case "LastLoginIP DESC":
                        sortList.Add(item.Replace("LastLoginIP", "lastloginip"));
                        break;

                    case "LastAccessToken ASC":
                    case "LastAccessToken DESC":
                        sortList.Add(item.Replace("LastAccessToken", "accesstoken"));
                        break;

                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        sortList.Add(item.Replace("CompanyId", "company_id"));
                        break;

                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        sortList.Add(item.Replace("CompanyName", "company_name"));
                        break;

                    case "MaxRoleTypeId ASC":
                    case "MaxRoleTypeId DESC":
                        sortList.Add(item.Replace("MaxRoleTypeId", "roletype_id"));
                        break;

                    case "MaxRoleTypeDesc ASC":
                    case "MaxRoleTypeDesc DESC":
                        sortList.Add(item.Replace("MaxRoleTypeDesc", "roletype_desc"));
                        break;

                    default:
                        break;
                }
            }
            // Reached when every entry was unrecognised, so the OrderBy string is never empty.
            if (sortList.Count == 0)
                sortList.Add("title ASC");
            return string.Join(",", sortList.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // No filter means active users only. This default is then rewritten below like any
            // caller filter, ending as active_flag = 1.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            // Substitutions are applied in this order over the whole expression text. The IsActive
            // rules come last and cover only the spellings listed, with one space or none around a
            // single =. Example: "Email == @0" becomes "email == @0".
            var where = filterExpressions
                .ReplaceWCI("UserName", "title")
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

            return where;
        }

        /// <summary>
        /// MustChangePasswordDesc is "Evet" only when pass_changed is 0 and empty otherwise. A null
        /// roletype_id becomes 0.
        /// </summary>
        protected override UserListEntity DataToEntity(userlistview dataClass)
        {
            var ule = new UserListEntity
            {
                Id = dataClass.dbid,
                UserName = dataClass.title,
                LoginName = dataClass.name,
                Email = dataClass.email,
                Phone = dataClass.telefon,
                ReceiveIncInvEmail = dataClass.incinvemail_flag == 1,
                CreateDate = dataClass.create_datetime,
                CompanyId = dataClass.company_id,
                CompanyName = dataClass.company_name,
                MustChangePasswordDesc = (dataClass.pass_changed == 0) ? "Evet" : "",
                LastLoginDate = dataClass.lastlogin,
                LastLoginIP = dataClass.lastloginip,
                LastAccessToken = dataClass.accesstoken,
                IsActive = dataClass.active_flag == 1,
                MaxRoleTypeDesc = dataClass.roletype_desc,
                MaxRoleTypeId = dataClass.roletype_id.GetValueOrDefault()
            };
            return ule;
        }
    }
}
