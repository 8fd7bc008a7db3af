/*
 * Reads and writes user groups in EFaturaContext together with their role and supplier link rows,
 * on behalf of the user id given to the constructor, which every write stamps into insert_user or
 * update_user. Add and Update first look in usergrouplistview for another group with the same name
 * in the same company, and if they find one they return DuplicatedError instead of saving. Group
 * and link rows are never removed. Update switches link rows on and off through active_flag, and
 * Delete and Undelete do the same for the group row. DataToEntity builds every returned entity and
 * carries only link rows whose flag is 1.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity.User;
using System;
using System.Linq;

namespace elbelia.data.Repository.User
{
    public class UserGroupRepository : BaseRepositoryWithEntity<usergroups, UserGroupEntity>
    {
        /// <summary>
        /// UserId is kept on the instance and written as insert_user or update_user by every write
        /// method below.
        /// </summary>
        public UserGroupRepository(int userId)
        {
            this.UserId = userId;
        }

        public UserGroupEntity GetEntity(int id)
        {
            // Matches on dbid regardless of active_flag, so a deleted group is still returned,
            // with IsActive false; null when no row matches.
            var dataClass = EFaturaContext.usergroups.Where(u => u.dbid == id).FirstOrDefault();
            if (dataClass == null)
                return null;
            else
                return this.DataToEntity(dataClass);
        }

        /// <summary>
        /// Returns DuplicatedError without writing when the name already exists in the company.
        /// Otherwise it inserts the group with active_flag 1 plus all its roles and suppliers in
        /// one SaveChanges and returns Success. If anything in the try throws, it logs the error
        /// and returns SaveError.
        /// </summary>
        public DataOperation Add(UserGroupEntity newEntityClass)
        {
            // One timestamp is taken up front so the group and every link row get the same insert
            // and update time.
            var createTime = System.DateTime.Now;
            //aynı isimde userrolegroup var mı bakalım?
            var oldUserGroup = EFaturaContext.usergrouplistview.Where(t => t.name == newEntityClass.UserGroupName && t.company_id == newEntityClass.CompanyId).FirstOrDefault();
            if (oldUserGroup == null)
            {
                try
                {
                    var u = new usergroups();
                    u.name = newEntityClass.UserGroupName;
                    u.company_id = newEntityClass.CompanyId;
                    u.insert_datetime = createTime;
                    u.insert_user = this.UserId;
                    u.update_datetime = createTime;
                    u.update_user = this.UserId;
                    u.active_flag = 1;

                    //roleleri yaz
                    foreach (var r in newEntityClass.UserGroupRoles)
                    {
                        var ur = new usergrouprole();
                        ur.role_id = r.Id;
                        // Each role link takes its company from the role entity itself, not from
                        // the group; Update instead uses the group's company for new links.
                        ur.company_id = r.CompanyId;
                        ur.insert_datetime = createTime;
                        ur.insert_user = this.UserId;
                        ur.update_datetime = createTime;
                        ur.update_user = this.UserId;
                        ur.active_flag = 1;
                        // Link rows are attached to the group's navigation collection rather than
                        // to the context, so adding the group below brings them along and Entity
                        // Framework fills in their group key on save.
                        u.usergrouprole.Add(ur);
                    }
                    foreach (var s in newEntityClass.UserGroupSuppliers)
                    {
                        var us = new usergroupsupplier();
                        us.supplier_id = s.Id;
                        us.company_id = s.CompanyId;
                        us.insert_datetime = createTime;
                        us.insert_user = this.UserId;
                        us.update_datetime = createTime;
                        us.update_user = this.UserId;
                        us.active_flag = 1;
                        u.usergroupsupplier.Add(us);
                    }
                    EFaturaContext.usergroups.Add(u);
                    EFaturaContext.SaveChanges();
                    return DataOperation.Success;
                }
                catch (Exception ex)
                {
                    Tools.logError(logger, ex, this.UserId);
                    return DataOperation.SaveError;
                }
            }
            else
            {
                return DataOperation.DuplicatedError;
            }
        }

        /// <summary>
        /// Unlike Add, exceptions from SaveChanges are not caught here and reach the caller.
        /// </summary>
        public elbelia.common.Enums.DataOperation Update(UserGroupEntity updatedEntityClass)
        {
            var createTime = System.DateTime.Now;
            // Returns RecordNotFoundError when no group has this id.
            var u = EFaturaContext.usergroups.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (u == null) //entity bulunamadı
                return DataOperation.RecordNotFoundError;
            else
            {
                //aynı isimde userrolegroup var mı bakalım?
                var oldUserGroupId = EFaturaContext.usergrouplistview.Where(t => t.name == updatedEntityClass.UserGroupName && t.company_id == updatedEntityClass.CompanyId).Select(t => t.dbid).FirstOrDefault();
                // When no row matches, the projected dbid defaults to 0, hence the > 0 test. A
                // match on the group's own id is allowed so saving without renaming succeeds.
                // Example: renaming group 7 to a name held by group 9 in the same company yields
                // 9, which is not 7, so DuplicatedError.
                if (oldUserGroupId > 0 && oldUserGroupId != updatedEntityClass.Id)
                {
                    return DataOperation.DuplicatedError;
                }
                else
                {
                    // Only the name changes on the group row; company_id stays as stored even
                    // though the duplicate check used the incoming CompanyId.
                    u.name = updatedEntityClass.UserGroupName;
                    u.update_datetime = System.DateTime.Now;
                    u.update_user = this.UserId;

                    //UpdatedEntityClass.UserGroupRoles'ta varolanlar aktif
                    var excludeRoles = updatedEntityClass.UserGroupRoles.Join(u.usergrouprole, a => a.Id, b => b.role_id, (a, b) => b).ToList();
                    foreach (var t in excludeRoles)
                    {
                        t.active_flag = 1;
                    };

                    // Role ids present both in the request and among the stored link rows. The
                    // loop below sets those rows to 1 and all others to 0. Example: stored roles 1
                    // and 2, requested 2 and 3: role 1 goes to 0, role 2 to 1, and role 3 is left
                    // for the insert step.
                    var commonRoles = updatedEntityClass.UserGroupRoles.Select(t => t.Id).Intersect(u.usergrouprole.Select(x => x.role_id)).ToList();
                    #region UpdatedEntityClass.UserGroupRoles'ta varolanlar aktif
                    foreach (var t in u.usergrouprole)
                    {
                        if (commonRoles.Contains(t.role_id))
                        {
                            t.active_flag = 1;
                        }
                        else
                        {
                            t.active_flag = 0;
                        }
                    }
                    #endregion UpdatedEntityClass.UserGroupRoles'ta varolanlar aktif

                    #region yoksa insert
                    // This insert loop must run after the flag loop. A newly added row is not in
                    // commonRoles, so if it were added first the loop above would set it to 0.
                    foreach (var id in updatedEntityClass.UserGroupRoles.Select(t => t.Id))
                    {
                        var exRole = u.usergrouprole.Where(t => t.role_id == id).FirstOrDefault();
                        if (exRole == null) //yoksa insert
                        {
                            var r = new usergrouprole();
                            r.role_id = id;
                            r.company_id = updatedEntityClass.CompanyId;
                            r.active_flag = 1;
                            r.insert_datetime = createTime;
                            r.insert_user = this.UserId;
                            r.update_datetime = createTime;
                            r.update_user = this.UserId;
                            u.usergrouprole.Add(r);
                        }
                    }
                    #endregion

                    //UpdatedEntityClass.UserGroupSuppliers'ta varolanlar aktif
                    var excludeSuppliers = updatedEntityClass.UserGroupSuppliers.Join(u.usergroupsupplier, a => a.Id, b => b.supplier_id, (a, b) => b).ToList();
                    foreach (var t in excludeSuppliers)
                    {
                        t.active_flag = 1;
                    };

                    // Suppliers follow the same three steps as roles: reactivate matches,
                    // deactivate the rest, then insert missing ids with the group's company.
                    var commonSuppliers = updatedEntityClass.UserGroupSuppliers.Select(t => t.Id).Intersect(u.usergroupsupplier.Select(x => x.supplier_id)).ToList();
                    #region UpdatedEntityClass.UserGroupSuppliers'ta varolanlar aktif
                    foreach (var t in u.usergroupsupplier)
                    {
                        if (commonSuppliers.Contains(t.supplier_id))
                        {
                            t.active_flag = 1;
                        }
                        else
                        {
                            t.active_flag = 0;
                        }
                    }
                    #endregion UpdatedEntityClass.UserGroupSuppliers'ta varolanlar aktif

                    #region yoksa insert
                    foreach (var id in updatedEntityClass.UserGroupSuppliers.Select(t => t.Id))
                    {
                        var exSupplier = u.usergroupsupplier.Where(t => t.supplier_id == id).FirstOrDefault();
                        if (exSupplier == null) //yoksa insert
                        {
                            var s = new usergroupsupplier();
                            s.supplier_id = id;
                            s.company_id = updatedEntityClass.CompanyId;
                            s.active_flag = 1;
                            s.insert_datetime = createTime;
                            s.insert_user = this.UserId;
                            s.update_datetime = createTime;
                            s.update_user = this.UserId;
                            u.usergroupsupplier.Add(s);
                        }
                    }
                    #endregion

                    // One SaveChanges writes the rename, all flag changes and the new link rows
                    // together.
                    EFaturaContext.SaveChanges();
                    return DataOperation.Updated;
                }
            }
        }

        /// <summary>
        /// Soft delete: only the group's active_flag becomes 0, and its role and supplier rows keep
        /// their flags. Undelete below is the exact reverse and returns UnDeleted.
        /// </summary>
        public DataOperation Delete(int usergroupid)
        {
            var updatedTime = System.DateTime.Now;
            var dataClass = EFaturaContext.usergroups.SingleOrDefault(t => t.dbid == usergroupid);
            if (dataClass == null) //entity bulunamadı
                return DataOperation.RecordNotFoundError;
            else
            {
                dataClass.active_flag = 0;
                dataClass.update_datetime = updatedTime;
                dataClass.update_user = this.UserId;
                EFaturaContext.SaveChanges();
                return DataOperation.Deleted;
            }
        }

        public elbelia.common.Enums.DataOperation Undelete(int usergroupid)
        {
            var updatedTime = System.DateTime.Now;
            var dataClass = EFaturaContext.usergroups.SingleOrDefault(t => t.dbid == usergroupid);
            if (dataClass == null) //entity bulunamadı
                return DataOperation.RecordNotFoundError;
            else
            {
                dataClass.active_flag = 1;
                dataClass.update_datetime = updatedTime;
                dataClass.update_user = this.UserId;
                EFaturaContext.SaveChanges();
                return DataOperation.UnDeleted;
            }
        }

        /// <summary>
        /// Builds the entity from a group row, resolving the last updating user's name through
        /// update_user, or empty when there is no such user or name. Inactive role and supplier
        /// rows are skipped, so every listed child has IsActive true. Company, role, role type and
        /// supplier names come through navigation properties. One users query runs for the group
        /// and one for each active link row.
        /// </summary>
        protected override UserGroupEntity DataToEntity(usergroups dataClass)
        {
            var usr = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            var uge = new UserGroupEntity
            {
                Id = dataClass.dbid,
                UserGroupName = dataClass.name,
                CompanyId = dataClass.company_id,
                CompanyName = dataClass.company.name,
                IsActive = dataClass.active_flag == 1,
                LastUpdatingDatetime = dataClass.update_datetime,
                LastUpdatingUser = (usr == null) ? "" : usr.name ?? ""
            };
            foreach (var r in dataClass.usergrouprole)
            {
                if (r.active_flag == 1)
                {
                    // Child entries carry their own row's updating user but the group's update
                    // time.
                    usr = EFaturaContext.users.SingleOrDefault(t => t.dbid == r.update_user);
                    uge.UserGroupRoles.Add(
                   new UserGroupRoleEntity
                   {
                       Id = r.role_id,
                       RoleName = r.roles.name,
                       RoleTitle = r.roles.title,
                       RoleTypeId = r.roles.roletype_id,
                       RoleTypeName = r.roles.roletypes.name,
                       CompanyId = r.company.dbid,
                       CompanyName = r.company.name,
                       IsActive = true,
                       LastUpdatingDatetime = dataClass.update_datetime,
                       LastUpdatingUser = (usr == null) ? "" : usr.name ?? ""
                   }
                  );
                }
            }
            foreach (var s in dataClass.usergroupsupplier)
            {
                if (s.active_flag == 1)
                {
                    usr = EFaturaContext.users.SingleOrDefault(t => t.dbid == s.update_user);
                    uge.UserGroupSuppliers.Add(
                   new UserGroupSupplierEntity
                   {
                       Id = s.supplier_id,
                       SupplierName = s.suppliers.name,
                       TaxNumber = s.suppliers.vergi_no,
                       CompanyId = s.company.dbid,
                       CompanyName = s.company.name,
                       IsActive = true,
                       LastUpdatingDatetime = dataClass.update_datetime,
                       LastUpdatingUser = (usr == null) ? "" : usr.name ?? ""
                   }
                  );
                }
            }
            return uge;
        }

        /// <summary>
        /// Shared by all instances; used only in Add's catch block.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
