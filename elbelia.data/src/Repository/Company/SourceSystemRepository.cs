/*
 * Reads, creates, edits and soft-deletes single erp_system rows on behalf of one user, returning
 * DataOperation codes for not-found and duplicate cases instead of throwing. Each write stamps
 * update_datetime and update_user with the current time and UserId before SaveChanges, and
 * DataToEntity later reads update_datetime and looks up that user's name. Delete and Undelete only
 * flip active_flag, so no method here removes a row.
 */
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Transactions;

namespace elbelia.data.Repository.Company
{
    public class SourceSystemRepository : BaseRepositoryWithEntity<erp_system, SourceSystemEntity>
    {
        /// <summary>
        /// Used only by Add, to record a failed insert.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public SourceSystemRepository(int userId)
        {
            UserId = userId;
        }


        /// <summary>
        /// Returns null rather than throwing when no row has that erp_id.
        /// </summary>
        public SourceSystemEntity GetEntity(int id)
        {                                    
            var sys = EFaturaContext.erp_system.Where(t => t.erp_id == id).FirstOrDefault();

            return sys == null ? null : DataToEntity(sys);
        }

        public elbelia.common.Enums.DataOperation Add(SourceSystemEntity newEntityClass)
        {
            DateTime now = DateTime.Now;
            elbelia.common.Enums.DataOperation ret = elbelia.common.Enums.DataOperation.TrxtErrorUnknown;

            // A clash on either the code or the name blocks the insert, and inactive rows count as
            // clashes too, since no active_flag filter is applied. This lookup sits outside the
            // try, so its exceptions reach the caller.
            var sys = EFaturaContext.erp_system.Where(t => t.code == newEntityClass.SourceSystemCode || t.erp_name_version == newEntityClass.SourceSystemName).FirstOrDefault();

            if (sys == null)
            {
                // only if initially does not exists the sourcesystemcode/name combination   
                try
                {
                    erp_system c = new erp_system();

                    c.erp_name_version = newEntityClass.SourceSystemName;

                    c.code = newEntityClass.SourceSystemCode;                    
                    
                    c.active_flag = 1;                    
                    c.insert_datetime = now;
                    c.insert_user = UserId;
                    c.update_datetime = now;
                    c.update_user = UserId;
                    // start_date and end_date both receive the insert time.
                    c.start_date = now;
                    c.end_date = now;

                    EFaturaContext.erp_system.Add(c);                    
                    EFaturaContext.SaveChanges();

                    ret = elbelia.common.Enums.DataOperation.TrxSuccessfullyOccured;
                }
                catch (Exception ex)
                {
                    // Errors from building or saving the row are logged with UserId and reported
                    // as TrxtErrorUnknown instead of propagating.
                    Tools.logError(logger, ex, UserId);
                    ret = elbelia.common.Enums.DataOperation.TrxtErrorUnknown;
                }
            }
            else
            {
                ret = elbelia.common.Enums.DataOperation.EntityAlreadyExists;
            }
            return ret;
        }

        public elbelia.common.Enums.DataOperation Update(SourceSystemEntity updatedEntityClass)
        {
            DateTime now = DateTime.Now;

            var sys = EFaturaContext.erp_system.Where(t => t.erp_id == updatedEntityClass.Id).FirstOrDefault();

            if (sys == null)
                return elbelia.common.Enums.DataOperation.TrxtErrorAnEntityDoesNotExists;
            else
            {
                // Only the name is checked for clashes here, not the code. FirstOrDefault on an
                // int projection yields 0 when no row matches, so 0 means the name is free. For
                // example, renaming row 3 to a name held by row 7 returns EntityAlreadyExists,
                // while keeping row 3's own name passes.
                int SourceSystemIdExist = EFaturaContext.erp_system.Where(t => t.erp_name_version == updatedEntityClass.SourceSystemName)
                    .Select(t => t.erp_id).FirstOrDefault();

                if (SourceSystemIdExist > 0)
                {
                    if (SourceSystemIdExist != updatedEntityClass.Id)
                    {
                        return elbelia.common.Enums.DataOperation.EntityAlreadyExists;
                    }
                }
                sys.erp_name_version = updatedEntityClass.SourceSystemName;
                sys.code = updatedEntityClass.SourceSystemCode;
                
                sys.update_datetime = now;
                sys.update_user = UserId;

                // This save is not wrapped in try, so its failures propagate to the caller.
                EFaturaContext.SaveChanges();

                return elbelia.common.Enums.DataOperation.TrxSuccessfullyUpdated;
            }            
        }


        public elbelia.common.Enums.DataOperation Delete(int sourceSystemId)
        {
            DateTime now = DateTime.Now;

            var sys = EFaturaContext.erp_system.Where(t => t.erp_id == sourceSystemId).FirstOrDefault();

            if (sys == null)
                return elbelia.common.Enums.DataOperation.TrxtErrorAnEntityDoesNotExists;
            else
            {
                // A soft delete: the row stays and only active_flag changes, so list queries that
                // filter on active_flag = 1 stop showing it. Deleting a row that is already
                // inactive still reports success.
                sys.active_flag = 0;                

                sys.update_datetime = now;
                sys.update_user = UserId;

                EFaturaContext.SaveChanges();

                return elbelia.common.Enums.DataOperation.TrxSuccessfullyDeleted;
            }
        }

        public elbelia.common.Enums.DataOperation Undelete(int sourceSystemId)
        {
            DateTime now = DateTime.Now;

            var sys = EFaturaContext.erp_system.Where(t => t.erp_id == sourceSystemId).FirstOrDefault();

            if (sys == null)
                return elbelia.common.Enums.DataOperation.TrxtErrorAnEntityDoesNotExists;
            else
            {
                // Reverses Delete; running it on a row that is already active also reports
                // success.
                sys.active_flag = 1;

                sys.update_datetime = now;
                sys.update_user = UserId;

                EFaturaContext.SaveChanges();


                return elbelia.common.Enums.DataOperation.TrxSuccessfullyUndeleted;
            }
        }

        protected override SourceSystemEntity DataToEntity(erp_system dataClass)
        {
            // Runs one extra query per mapped row to find the updating user's name.
            // SingleOrDefault throws if more than one user shares that dbid, and a missing user
            // yields an empty name.
            var updatSourceSystem = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);

            SourceSystemEntity entity = new SourceSystemEntity();
            entity.Id = dataClass.erp_id;

            entity.SourceSystemName = dataClass.erp_name_version;
            entity.SourceSystemCode = dataClass.code;


            entity.IsActive = dataClass.active_flag == 1;
            entity.LastUpdatingUser = updatSourceSystem != null ? updatSourceSystem.name ?? "" : "";
            // .Value throws if update_datetime is null; every write in this class sets it.
            entity.LastUpdatingDatetime = dataClass.update_datetime.Value;

            return entity;
        }
    }
}
