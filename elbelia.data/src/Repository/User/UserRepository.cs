/*
 * Reads and writes user rows through the inherited EFaturaContext and turns them into UserEntity
 * objects that carry the user's groups, roles, suppliers and accessible pages. Login checks the
 * name, password and active flag, then stamps the login time, IP and a fresh GUID access token;
 * GetUserSessionByToken and IsUserExists find users by that token, and Logout clears it. Add,
 * Update, Delete and Undelete keep the user row and its userusergroup, usersroles and
 * userssuppliers link rows in step per company. They switch active_flag on and off instead of
 * removing rows, and they write the repository's UserId into the audit columns. Every read path
 * goes through DataToEntity, and changes stay pending on the shared context until each method
 * calls SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using elbelia.data.Context;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.entity.User;
using NLog;
using System.Linq.Expressions;

namespace elbelia.data.Repository.User
{
    /// <summary>
    /// Class for user specific database operations.
    /// </summary>
    public class UserRepository : BaseRepositoryWithEntity<users, UserEntity>
    {
        /// <summary>
        /// Shared by all instances and passed to Tools.logError in the catch blocks.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Assigns nothing, so UserId keeps the base class's value; the methods that stamp
        /// insert_user and update_user rely on the int constructor below.
        /// </summary>
        public UserRepository()
        {
            
        }

        #region Public Methods

        /// <summary>
        /// Returns Missing for an empty name or password, Failed when no active row matches both,
        /// OK after stamping the login, and Error after logging any exception.
        /// </summary>
        public LoginResults Login(string loginname, string password, string ip, out UserEntity userEntity)
        {
            // An out parameter must be assigned on every path, including the catch path, so it
            // starts as null and is set only on OK.
            userEntity = null;
            try
            {

                if (String.IsNullOrEmpty(loginname) || String.IsNullOrEmpty(password))
                    return LoginResults.Missing;

                // The password is compared exactly as given with the stored column, so the caller
                // must pass it in the same form in which it is stored (Add stores the output of
                // Security.sha256). An inactive user gets the same Failed result as a wrong
                // password.
                users ue = EFaturaContext.users.Where(u => (u.name == loginname && u.password == password && u.active_flag == 1)).FirstOrDefault();

                if (ue == null)
                {
                    return LoginResults.Failed;
                }
                else
                {
                    ue.lastlogin = DateTime.Now;
                    ue.lastloginip = ip;
                    // A new token replaces the old one on every login, so a token from an earlier
                    // session no longer matches in GetUserSessionByToken or IsUserExists.
                    ue.accesstoken = System.Guid.NewGuid();
                    // Saving before mapping means the returned entity carries the token that was
                    // actually persisted.
                    EFaturaContext.SaveChanges();
                    userEntity = DataToEntity(ue);
                    return LoginResults.OK;
                }
            }
            catch (Exception ex)
            {
                // No user id is known at login time, so 0 is logged.
                Tools.logError(logger, ex, 0);
                return LoginResults.Error;
            }
        }

        /// <summary>
        /// Returns null for an empty token, for no matching active user (DataToEntity maps null to
        /// null) and for any exception, which is logged.
        /// </summary>
        public UserEntity GetUserSessionByToken(string token)
        {
            UserEntity userEntity = null;
            try
            {
                if (string.IsNullOrEmpty(token))
                    return null;

                // The stored GUID is compared as text, so the token string must be in the same
                // textual form the query produces.
                var ue = EFaturaContext.users.Where(u => (u.accesstoken.Value.ToString() == token && u.active_flag == 1)).FirstOrDefault();
                userEntity = DataToEntity(ue);

                return userEntity;
            }
            catch (Exception ex)
            {
                Tools.logError(logger, ex, 0);
                return null;
            }

        }

        /// <summary>
        /// Finds the user by login name plus email only; it does not check the old password or the
        /// active flag. NotMatching covers two cases: the two new passwords differ, or no user
        /// matches.
        /// </summary>
        public ChangePasswordResults ChangePassword(string loginname, string email, string newpassword, string newpassword2)
        {
            try
            {
                if (String.IsNullOrEmpty(loginname) || String.IsNullOrEmpty(email) || String.IsNullOrEmpty(newpassword) || String.IsNullOrEmpty(newpassword2))
                    return ChangePasswordResults.Missing;

                if (!newpassword.Equals(newpassword2))
                    return ChangePasswordResults.NotMatching;

                users user = EFaturaContext.users.Where(u => (u.name == loginname && u.email == email)).FirstOrDefault();

                if (user == null)
                {
                    return ChangePasswordResults.NotMatching;
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // The new password is stored exactly as passed in, so it must already be in
                    // the form that Login compares against.
                    user.password = newpassword;
                    // Setting pass_changed to 1 makes DataToEntity report MustChangePassword as
                    // false.
                    user.pass_changed = 1;
                    user.update_datetime = now;
                    EFaturaContext.SaveChanges();
                    return ChangePasswordResults.OK;
                }
            }
            catch (Exception ex)
            {
                Tools.logError(logger, ex, 0);
                return ChangePasswordResults.Error;
            }
        }

        /// <summary>
        /// True only when both the id and the current access token match; a new login or a Logout
        /// therefore makes an old token fail. The active flag is not checked, and exceptions are
        /// not caught.
        /// </summary>
        public bool IsUserExists(int userId, Guid accessToken)
        {
            return EFaturaContext.users.Any(u => u.dbid == userId && u.accesstoken == accessToken);
        }

        /// <summary>
        /// Lists each relative page URI that has at least one active role mapping. DataToEntity
        /// fills AccessiblePages from the same table, so callers can compare a page against both.
        /// </summary>
        public List<string> GetPagesRequiringRoles()
        {
            List<string> result = EFaturaContext.rolesforpages.Where(t => t.active_flag == 1).Select(t => t.relativepageuri).Distinct().ToList();

            return result;

        }

        public void Logout(int userId)
        {
            // Find looks the row up by primary key.
            users u = EFaturaContext.users.Find(userId);
            if (u != null)
                u.accesstoken = null;
            // Runs even when no user is found, so it also commits any other change pending on the
            // context.
            EFaturaContext.SaveChanges();
        }
        #endregion

        #region IBaseRepositoryWithEntity<users, UserEntity> Members

        /// <summary>
        /// Stores the acting user's id, which becomes insert_user and update_user on written rows
        /// and is passed to the error log in Add.
        /// </summary>
        public UserRepository(int userId)
        {
            this.UserId = userId;
        }

        public UserEntity GetEntity(int id)
        {
            // Returns null when the id is missing and does not filter on active_flag, so inactive
            // users are returned too.
            users user = EFaturaContext.users.SingleOrDefault(u => u.dbid == id);
            if (user == null) return null;
            else return DataToEntity(user);
        }

        public UserEntity GetEntity(string loginname)
        {
            // Takes the first row with this login name, whether or not it is active; returns null
            // when there is none.
            users user = EFaturaContext.users.Where(u => u.name == loginname).FirstOrDefault();
            if (user == null) return null;
            else return DataToEntity(user);
        }
        
        /// <summary>
        /// If the login name already belongs to a user with a nonzero company, returns Exception
        /// and changes nothing. If the user exists with a null or 0 company, the row is reused
        /// unchanged and only missing links are added. Otherwise a new user is created. A single
        /// SaveChanges writes the user and its links together, and any exception is logged and
        /// mapped to Exception.
        /// </summary>
        public DataOperation Add(int mainCompanyId, UserEntity newEntityClass)
        {
            DateTime dtNow = DateTime.Now;
            try
            {
                users users = EFaturaContext.users.Where(t => t.name == newEntityClass.LoginName).FirstOrDefault();
                if (users != null && users.company_id != null && users.company_id != 0)
                    return DataOperation.Exception;

                if (users == null)
                {
                    users = new users();

                    users.title = newEntityClass.UserName;
                    users.name = newEntityClass.LoginName;
                    users.email = newEntityClass.Email;
                    users.incinvemail_flag = newEntityClass.ReceiveIncInvEmail ? 1 : 0;
                    users.telefon = newEntityClass.Phone;
                    // The initial password is Security.sha256 of the login name; pass_changed 0
                    // makes MustChangePassword true until ChangePassword runs.
                    users.password = elbelia.common.Security.sha256(newEntityClass.LoginName);
                    users.pass_changed = 0;
                    // A CompanyId of 0 is stored as null.
                    users.company_id = (newEntityClass.CompanyId != 0 ? newEntityClass.CompanyId : (int?)null);
                    users.insert_datetime = dtNow;
                    users.insert_user = UserId;
                    users.update_datetime = dtNow;
                    users.update_user = UserId;
                    users.start_date = dtNow;
                    users.end_date = dtNow;
                    users.active_flag = 1;

                    EFaturaContext.users.Add(users);
                }

                foreach (var item in newEntityClass.UserGroups)
                {
                    // For a new user, dbid is still 0 before saving, so this finds nothing and
                    // every listed group gets a link. For a reused user, an existing link is
                    // skipped whatever its active_flag. The group link keeps item.CompanyId as is,
                    // without the 0-to-null mapping used for roles and suppliers.
                    userusergroup userusergroup = EFaturaContext.userusergroup.Where(t => t.user_id == users.dbid && t.usergroup_id == item.Id && t.company_id == item.CompanyId).FirstOrDefault();
                    if (userusergroup == null)
                    {
                        userusergroup = new userusergroup();

                        userusergroup.usergroup_id = item.Id;
                        userusergroup.company_id = item.CompanyId;
                        userusergroup.insert_datetime = dtNow;
                        userusergroup.insert_user = UserId;
                        userusergroup.update_datetime = dtNow;
                        userusergroup.update_user = UserId;
                        userusergroup.active_flag = 1;

                        // Adding through the navigation collection lets the context fill user_id
                        // when it saves.
                        users.userusergroup.Add(userusergroup);
                    }
                }

                foreach (var item in newEntityClass.UserRoles)
                {
                    // The existence check matches on mainCompanyId, while a new row takes the
                    // role's own CompanyId, with 0 becoming null.
                    usersroles usersroles = EFaturaContext.usersroles.Where(t => t.user_id == users.dbid && t.role_id == item.Id && t.company_id == mainCompanyId).FirstOrDefault();
                    if (usersroles == null)
                    {
                        usersroles = new usersroles();

                        usersroles.role_id = item.Id;
                        usersroles.company_id = (item.CompanyId != 0 ? item.CompanyId : (int?)null);
                        usersroles.insert_datetime = dtNow;
                        usersroles.insert_user = UserId;
                        usersroles.update_datetime = dtNow;
                        usersroles.update_user = UserId;
                        usersroles.active_flag = 1;

                        users.usersroles.Add(usersroles);
                    }
                }

                foreach (var item in newEntityClass.UserSuppliers)
                {
                    // Unlike the role check, this one uses the same 0-to-null company value that
                    // the new row stores.
                    userssuppliers userssuppliers = EFaturaContext.userssuppliers.Where(t => t.user_id == users.dbid && t.supplier_id == item.Id && t.company_id == (item.CompanyId != 0 ? item.CompanyId : (int?)null)).FirstOrDefault();
                    if (userssuppliers == null)
                    {
                        userssuppliers = new userssuppliers();

                        userssuppliers.supplier_id = item.Id;
                        userssuppliers.company_id = (item.CompanyId != 0 ? item.CompanyId : (int?)null);
                        userssuppliers.insert_datetime = dtNow;
                        userssuppliers.insert_user = UserId;
                        userssuppliers.update_datetime = dtNow;
                        userssuppliers.update_user = UserId;
                        userssuppliers.active_flag = 1;

                        users.userssuppliers.Add(userssuppliers);
                    }
                }

                EFaturaContext.SaveChanges();
                return DataOperation.OK;
            }
            catch (Exception ex)
            {
                // Unlike Login, this logs the acting UserId.
                Tools.logError(logger, ex, UserId);
                return DataOperation.Exception;
            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions reach the caller. Returns
        /// OperationFailedDataDoesNotExist for an unknown id, and OperationFailedDataAlreadyExists
        /// when another user already has the login name. It then overwrites the scalar fields and
        /// syncs the links for updatedEntityClass.CompanyId only. Requested links are made active,
        /// that company's other links are made inactive, and missing ones are added. Links of other
        /// companies are left alone.
        /// </summary>
        public DataOperation Update(UserEntity updatedEntityClass)
        {
            DateTime dtNow = DateTime.Now;
            var existingUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (existingUser == null)
                return DataOperation.OperationFailedDataDoesNotExist;

            // FirstOrDefault on an int yields 0 when no row matches, hence the check for greater
            // than 0. Example: name "x" belongs to user 7. Updating user 5 to "x" fails, while
            // updating user 7 goes on.
            var loginNameUser = (from t in EFaturaContext.userlistview
                                  where t.name == updatedEntityClass.LoginName
                                  select t.dbid).FirstOrDefault();
            if (loginNameUser > 0)
            {
                if (loginNameUser != updatedEntityClass.Id)
                {
                    return DataOperation.OperationFailedDataAlreadyExists;
                }
            }

            // The password, company_id and active_flag of the user row are not changed here.
            existingUser.title = updatedEntityClass.UserName;
            existingUser.name = updatedEntityClass.LoginName;
            existingUser.email = updatedEntityClass.Email;
            existingUser.incinvemail_flag = updatedEntityClass.ReceiveIncInvEmail ? 1 : 0;
            existingUser.telefon = updatedEntityClass.Phone;
            existingUser.update_datetime = DateTime.Now;
            existingUser.update_user = UserId;

            //UserGroup
            List<userusergroup> existingUserUserGroup = (from a in updatedEntityClass.UserGroups
                                               join b in existingUser.userusergroup on a.Id equals b.usergroup_id
                                               where a.CompanyId == updatedEntityClass.CompanyId && b.company_id == updatedEntityClass.CompanyId //Reactive only current company
                                               select b).ToList();

            // Holds the requested group ids that already have a link in the target company.
            // Example: requested {1,2,3} with existing links {2,3,4} gives {2,3}. The next loops
            // then activate 2 and 3, deactivate 4, and add a link for 1.
            List<int> userUserGroupIds = (updatedEntityClass.UserGroups.Select(t => t.Id).Intersect(existingUser.userusergroup.Where(t => t.company_id == updatedEntityClass.CompanyId).Select(u => u.usergroup_id))).ToList(); 


            // The loop below sets the flag again on every link of the target company from
            // userUserGroupIds, so for those rows its result is what gets saved.
            foreach (userusergroup item in existingUserUserGroup)
            {
                item.active_flag = 1;
            }

           
            foreach (userusergroup item in existingUser.userusergroup.Where(t => t.company_id == updatedEntityClass.CompanyId))
            {
                if (userUserGroupIds.Contains(item.usergroup_id))
                    item.active_flag = 1;
                else
                    item.active_flag = 0;
            }

            // Looks up each requested id whatever its own CompanyId, and gives any new link the
            // entity's CompanyId.
            foreach (int item in updatedEntityClass.UserGroups.Select(t => t.Id))
            {
                userusergroup userUserGroup = existingUser.userusergroup.Where(t => t.company_id == updatedEntityClass.CompanyId && t.usergroup_id == item).FirstOrDefault();
                if (userUserGroup == null)
                {
                    userusergroup newUserUserGroup = new userusergroup();

                    newUserUserGroup.usergroup_id = item;
                    newUserUserGroup.company_id = updatedEntityClass.CompanyId;
                    newUserUserGroup.active_flag = 1;
                    newUserUserGroup.insert_datetime = dtNow;
                    newUserUserGroup.insert_user = UserId;
                    newUserUserGroup.update_datetime = dtNow;
                    newUserUserGroup.update_user = UserId;

                    existingUser.userusergroup.Add(newUserUserGroup);
                }
            }


            //Role
            List<usersroles> existingUserRole = (from a in updatedEntityClass.UserRoles
                                                       join b in existingUser.usersroles on a.Id equals b.role_id
                                                       where a.CompanyId == updatedEntityClass.CompanyId && b.company_id == updatedEntityClass.CompanyId //Reactive only current company
                                                       select b).ToList();

           
             // Works the same way as the group sync above: requested role ids that already have a
             // link in the target company.
             List<int> userRoleIds = (updatedEntityClass.UserRoles.Select(t => t.Id).Intersect(existingUser.usersroles.Where(t => t.company_id == updatedEntityClass.CompanyId).Select(u => u.role_id))).ToList();

            foreach (usersroles item in existingUserRole)
            {
                item.active_flag = 1;
            }

            // Keeps only the requested roles active within the target company.
            foreach (usersroles item in existingUser.usersroles.Where(t => t.company_id == updatedEntityClass.CompanyId))
            {
                if (userRoleIds.Contains(item.role_id))
                {
                    item.active_flag = 1;
                }
                else
                {
                    item.active_flag = 0;
                }
            }

            // Adds a role link for each requested id that has no link yet in the target company.
            foreach (int item in updatedEntityClass.UserRoles.Select(t => t.Id))
            {
                usersroles userRole = existingUser.usersroles.Where(t => t.company_id == updatedEntityClass.CompanyId && t.role_id == item).FirstOrDefault();
                if (userRole == null)
                {
                    usersroles newUserRole = new usersroles();

                    newUserRole.role_id = item;
                    newUserRole.company_id = updatedEntityClass.CompanyId;
                    newUserRole.active_flag = 1;
                    newUserRole.insert_datetime = dtNow;
                    newUserRole.insert_user = UserId;
                    newUserRole.update_datetime = dtNow;
                    newUserRole.update_user = UserId;

                    existingUser.usersroles.Add(newUserRole);
                }
            }

            //Supplier
            List<userssuppliers> existingUserSupplier = (from a in updatedEntityClass.UserSuppliers
                                               join b in existingUser.userssuppliers on a.Id equals b.supplier_id
                                               where a.CompanyId == updatedEntityClass.CompanyId && b.company_id == updatedEntityClass.CompanyId //Reactive only current company
                                               select b).ToList();

            // Works the same way as the group sync: requested supplier ids that already have a
            // link in the target company.
            List<int> userSupplierIds = (updatedEntityClass.UserSuppliers.Select(t => t.Id).Intersect(existingUser.userssuppliers.Where(t => t.company_id == updatedEntityClass.CompanyId).Select(u => u.supplier_id))).ToList();

            foreach (userssuppliers item in existingUserSupplier)
            {
                item.active_flag = 1;
            }

            foreach (userssuppliers item in existingUser.userssuppliers.Where(t => t.company_id == updatedEntityClass.CompanyId))
            {
                if (userSupplierIds.Contains(item.supplier_id))
                    item.active_flag = 1;
                else
                    item.active_flag = 0;
            }

            // Adds a supplier link for each requested id that has no link yet in the target
            // company.
            foreach (int item in updatedEntityClass.UserSuppliers.Select(t => t.Id))
            {
                userssuppliers userSupplier = existingUser.userssuppliers.Where(t => t.company_id == updatedEntityClass.CompanyId && t.supplier_id == item).FirstOrDefault();
                if (userSupplier == null)
                {
                    userssuppliers newUserSupplier = new userssuppliers();

                    newUserSupplier.supplier_id = item;
                    newUserSupplier.company_id = updatedEntityClass.CompanyId;
                    newUserSupplier.active_flag = 1;
                    newUserSupplier.insert_datetime = dtNow;
                    newUserSupplier.insert_user = UserId;
                    newUserSupplier.update_datetime = dtNow;
                    newUserSupplier.update_user = UserId;

                    existingUser.userssuppliers.Add(newUserSupplier);
                }
            }

            // One SaveChanges writes the scalar and link changes together.
            EFaturaContext.SaveChanges();
            return DataOperation.UpdateOK;
        }

        /// <summary>
        /// Removes a user from one company. It reads only active users and their active roles. If
        /// the user's home company is companyid or null, the user moves to another company that has
        /// an active role, or is deactivated when there is none. Roles in companyid or with no
        /// company are then deactivated. Group and supplier links are not touched.
        /// </summary>
        public DataOperation Delete(int userid, int companyid)
        {
            DateTime dtNow = DateTime.Now;
            var existingUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == userid && t.active_flag == 1);
            if (existingUser == null)
                return DataOperation.OperationFailedDataDoesNotExist; //Unexisting or deleted user 

            //Get user roles to control company id
            var userRoles = (from t in EFaturaContext.usersroles
                             where t.user_id == userid && t.active_flag == 1
                             select t).ToList();

        

            //Get list of different companies that have corresponding role
            List<int> lstCompanyforRole = (from t in userRoles
                                           where t.company_id.HasValue && t.company_id.Value > 0 && t.company_id != existingUser.company_id
                                           select t.company_id.Value).Distinct().ToList();

            // When the home company is some other company, the user row is left unchanged and only
            // the role flags below change. When company_id is null, the filter above excludes no
            // company, so companyid itself can be the one chosen.
            if (existingUser.company_id == companyid || !existingUser.company_id.HasValue)
            {
                //Update users table
                if (lstCompanyforRole.Count > 0)
                {
                    // Takes the first company in the order the roles were read. Example: home 10
                    // with active roles in 10, 20 and 30; Delete(user, 10) moves the user to 20
                    // and keeps it active.
                    existingUser.company_id = lstCompanyforRole[0];
                    existingUser.active_flag = 1;
                    existingUser.update_datetime = dtNow;
                    existingUser.update_user = UserId;
                }
                else
                {
                    existingUser.active_flag = 0;
                    existingUser.update_datetime = dtNow;
                    existingUser.update_user = UserId;
                }
                
            }

            //Update roles related with user
            foreach (usersroles item in userRoles.Where(t => t.company_id == companyid || t.company_id == null))
            {
                item.active_flag = 0;
                item.update_datetime = dtNow;
                item.update_user = UserId;
            }

            EFaturaContext.SaveChanges();
            return DataOperation.OperationOK;
        }

        /// <summary>
        /// Finds the user whether or not it is active and reads only inactive roles. An inactive
        /// user is reactivated. If its home company is neither companyid nor null, it is also moved
        /// to companyid. An already active user row is left unchanged. Inactive roles in companyid
        /// or with no company are reactivated, and UndeleteOK is returned even when nothing
        /// changed.
        /// </summary>
        public DataOperation Undelete(int userid, int companyid)
        {
            DateTime dtNow = DateTime.Now;
            var existingUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == userid);
            if (existingUser == null)
                return DataOperation.OperationFailedDataDoesNotExist; //Unexisting or deleted user

            //Get inactive user roles to reactivate
            var userRoles = (from t in EFaturaContext.usersroles
                             where t.user_id == userid && t.active_flag == 0
                             select t).ToList();

            //Update active flag
            if ((existingUser.company_id == companyid || existingUser.company_id == null) && existingUser.active_flag == 0)
            {
                existingUser.active_flag = 1;
                existingUser.update_datetime = dtNow;
                existingUser.update_user = UserId;
            }
            else if (existingUser.company_id != companyid && existingUser.active_flag == 0)
            {
                existingUser.company_id = companyid;
                existingUser.active_flag = 1;
                existingUser.update_datetime = dtNow;
                existingUser.update_user = UserId;
            }

            //Update user roles
            foreach (usersroles item in userRoles.Where(t => t.company_id == companyid || t.company_id == null))
            {
                item.active_flag = 1;
                item.update_datetime = dtNow;
                item.update_user = UserId;
            }

            EFaturaContext.SaveChanges();
            return DataOperation.UndeleteOK;
        }
        #endregion



      

        /// <summary>
        /// Maps null to null; otherwise builds the entity from scalar columns, then the active
        /// direct links, then group-derived roles and suppliers, then the accessible pages. It runs
        /// one query for the last updater's name and one more for each active link and each added
        /// group row, so the number of queries grows with the number of links.
        /// </summary>
        protected override UserEntity DataToEntity(users dataClass)
        {
            if (dataClass == null)
                return null;


            //last update user name used
            users updatingUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);

            // update_datetime.Value throws when the column is null, so every mapped row needs it
            // set. A non-null token is turned into text and parsed back into an equal Guid.
            // MustChangePassword is true only while pass_changed is 0.
            UserEntity retVal = new UserEntity()
            {
                Id = dataClass.dbid,
                CompanyId = dataClass.company == null ? 0 : dataClass.company.dbid,
                CompanyName = dataClass.company == null ? "" : dataClass.company.name,
                UserName = dataClass.title,
                LoginName = dataClass.name,
                Email = dataClass.email,
                Phone = dataClass.telefon,
                MustChangePassword = dataClass.pass_changed == 0 ? true : false,
                HashedPassword = dataClass.password,
                AccessToken = dataClass.accesstoken == null ? (Guid?)null : dataClass.accesstoken?.ToString() == null ? (Guid?)null : new Guid(dataClass.accesstoken?.ToString()),
                IsActive = dataClass.active_flag == 1 ? true : false,
                LastLoginDate = dataClass.lastlogin,
                LastUpdatingDatetime = dataClass.update_datetime.Value,
                LastUpdatingUser = updatingUser?.name ?? "",
                ReceiveIncInvEmail = dataClass.incinvemail_flag == 1
            };


          
            //Groups
            foreach (var item in dataClass.userusergroup)
            {
                // Inactive links are skipped. CompanyId comes from the group's own company rather
                // than the link's company_id, so an active link whose group has no company throws
                // here. The date is the user's update_datetime, while the name is the link's
                // updater.
                if (item.active_flag == 1)
                {
                    users iUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == item.update_user);

                    retVal.UserGroups.Add(new UserGroupEntity()
                    {
                        Id = item.usergroup_id,
                        UserGroupName = item.usergroups.name,
                        CompanyId = item.usergroups.company.dbid,
                        CompanyName = item.usergroups.company.name,
                        IsActive = true,
                        LastUpdatingDatetime = dataClass.update_datetime.Value,
                        LastUpdatingUser = (iUser != null ? iUser.name : "")
                    });
                }
            }






            //Roles
            foreach (var item in dataClass.usersroles)
            {
                // Only active direct roles are mapped; a link with no company gives 0 and an empty
                // name.
                if (item.active_flag == 1)
                {
                    users iUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == item.update_user);

                    retVal.UserRoles.Add(new UserRoleEntity()
                    {
                        Id = item.role_id,
                        RoleName = item.roles.name,
                        RoleTitle = item.roles.title,
                        RoleTypeId = item.roles.roletype_id,
                        RoleTypeName = item.roles.roletypes.name,
                        CompanyId = item.company == null ? 0 : item.company.dbid,
                        CompanyName = item.company == null ? "" : item.company.name,
                        IsActive = true,
                        LastUpdatingDatetime = dataClass.update_datetime.Value,
                        LastUpdatingUser = (iUser != null ? iUser.name : "")
                    });
                }
            }

            // Reads the view rows for this user from category 2; the loop below keeps only those
            // roles not already assigned directly.
            List<alluserroles> lstAllUserRolesfromGroups = (from t in EFaturaContext.alluserroles
                                                      where t.user_id == dataClass.dbid && t.rolecategory_id == 2 //From group roles
                                                      orderby t.roletype_desc
                                                      orderby t.role_title
                                                      select t).ToList();

            foreach (alluserroles item in lstAllUserRolesfromGroups)
            {
                // FirstOrDefault returns 0 when the role is not among the direct roles. Example:
                // direct roles {3,5} and group rows for {5,8} add only role 8.
                int roleid = retVal.UserRoles.Where(t => t.Id == item.role_id).Select(t => t.Id).FirstOrDefault();

                if (roleid == 0) //Not included in direct roles by user
                {
                    users iUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == item.update_user);

                    retVal.UserGroupRoles.Add(new UserGroupRoleEntity()
                    {

                        Id = item.role_id,
                        RoleName = item.role_name,
                        RoleTitle = item.role_title,
                        RoleTypeId = item.roletype_id,
                        RoleTypeName = item.roletype_desc,
                        CompanyId = item.company_id,
                        CompanyName = item.company_desc,
                        GroupName = item.group_name,
                        IsActive = true,
                        LastUpdatingDatetime = dataClass.update_datetime.Value,
                        LastUpdatingUser = (iUser != null ? iUser.name : "")
                    });
                }
            }

            // Despite the variable name, this holds every active page-to-role mapping.
            List<rolesforpages> lstPageNamesWithNoRole = EFaturaContext.rolesforpages.Where(t => t.active_flag == 1).ToList();

            foreach (rolesforpages item in lstPageNamesWithNoRole) 
            {
                // A page is added when its rolename matches the name of any direct or group role,
                // and the Contains check keeps each URI only once. Example: pages A and B both map
                // to role "r", and the user has "r", so A and B are each added once.
                string userrole = retVal.UserRoles.Where(t => t.RoleName == item.rolename).Select(t => t.RoleName).FirstOrDefault();
                string usergrouprole = retVal.UserGroupRoles.Where(t => t.RoleName == item.rolename).Select(t => t.RoleName).FirstOrDefault();
                if (!string.IsNullOrEmpty(userrole) || !string.IsNullOrEmpty(usergrouprole))
                {
                    if (!retVal.AccessiblePages.Contains(item.relativepageuri))
                    {
                        retVal.AccessiblePages.Add(item.relativepageuri);
                    }
                }
            }



            //Suppliers
            foreach (var item in dataClass.userssuppliers)
            {
                // Only active direct supplier links are mapped; a link with no company gives 0 and
                // an empty name.
                if (item.active_flag == 1)
                {
                    users iUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == item.update_user);

                    retVal.UserSuppliers.Add(new UserSupplierEntity()
                    {
                        Id = item.supplier_id,
                        SupplierName = item.suppliers.name,
                        TaxNumber = item.suppliers.vergi_no,
                        CompanyId = item.company == null ? 0 : item.company.dbid,
                        CompanyName = item.company == null ? "" : item.company.name,
                        IsActive = true,
                        LastUpdatingDatetime = dataClass.update_datetime.Value,
                        LastUpdatingUser = (iUser != null ? iUser.name : "")
                    });
                }
            }

            // Group-derived suppliers, read the same way as the group roles above.
            List<allusersuppliers> lstAllUserSuppliersfromGroups = (from t in EFaturaContext.allusersuppliers
                                                            where t.user_id == dataClass.dbid && t.suppliercategory_id == 2 //From group supplies
                                                            orderby t.supplier_name
                                                            select t).ToList();

            foreach (allusersuppliers item in lstAllUserSuppliersfromGroups)
            {
                // Is 0 when the supplier is not a direct link, so direct links take precedence
                // over group ones.
                int supplierid = retVal.UserSuppliers.Where(t => t.Id == item.supplier_id).Select(t => t.Id).FirstOrDefault();

                if (supplierid == 0) //Not included in direct supplies by user
                {
                    users iUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == item.update_user);

                    retVal.UserGroupSuppliers.Add(new UserGroupSupplierEntity()
                    {

                        Id = item.supplier_id,
                        SupplierName = item.supplier_name,
                        TaxNumber = item.supplier_vergino,
                        CompanyId = item.company_id ?? 0,
                        CompanyName = item.company_desc,
                        GroupName = item.group_name,
                        IsActive = true,
                        LastUpdatingDatetime = dataClass.update_datetime.Value,
                        LastUpdatingUser = (iUser != null ? iUser.name : "")
                    });
                }
            }

            return retVal;
        }
    }
}
