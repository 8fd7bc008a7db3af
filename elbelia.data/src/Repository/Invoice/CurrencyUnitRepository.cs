/*
 * Reads, adds, edits and soft-deletes currency code rows through EFaturaContext, and maps each row
 * to a CurrencyUnitEntity. Add refuses a code that already exists, and Update refuses a code that
 * another row holds. Delete and Undelete only flip active_flag, so rows are never removed. Every
 * write stamps update_user with the UserId given to the constructor. DataToEntity fills in the
 * name of the last updater from the users table.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.Invoice;
using elbelia.data.Repository;
using NLog;
using System;
using System.Data.Entity;
using System.Linq;
using System.Transactions;

namespace elbelia.data.Repository.Invoice
{
    public class CurrencyUnitRepository : BaseRepositoryWithEntity<currencycode, CurrencyUnitEntity>
    {
        static private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The id is kept in the base-class UserId, which every write below copies into the
        /// insert_user and update_user columns.
        /// </summary>
        public CurrencyUnitRepository(int userId)
        {
            UserId = userId;
        }
        public CurrencyUnitEntity GetEntity(int id)
        {
            // No active_flag filter here, so soft-deleted rows are returned too. The result is
            // null when no row has this dbid.
            var res = EFaturaContext.currencycode.SingleOrDefault(t => t.dbid == id);
            return res == null ? null : DataToEntity(res);
        }
        public DataOperation Add(CurrencyUnitEntity newEntityClass)
        {
            DateTime saveDateTime = DateTime.Now;
            // The duplicate test ignores active_flag, so a soft-deleted row with the same code
            // still blocks the insert and gives Unsuccess rather than CreationFail.
            var currencyUnitCodeExist = EFaturaContext.currencycode.Where(t => t.code == newEntityClass.CurrencyUnitCode).FirstOrDefault();
            if (currencyUnitCodeExist == null)
            {
                try
                {
                    currencycode insertedRecord = new currencycode();
                    insertedRecord.code = newEntityClass.CurrencyUnitCode;
                    insertedRecord.desc = newEntityClass.CurrencyUnitDesc;
                    insertedRecord.active_flag = 1;
                    // One captured timestamp serves as both the insert time and the update time,
                    // so a new row starts with the two equal.
                    insertedRecord.insert_datetime = saveDateTime;
                    insertedRecord.insert_user = UserId;
                    insertedRecord.update_datetime = saveDateTime;
                    insertedRecord.update_user = UserId;
                    EFaturaContext.currencycode.Add(insertedRecord);
                    EFaturaContext.SaveChanges();
                    return DataOperation.CreationSuccess;
                }
                catch (Exception e)
                {
                    // Only building and saving the row sit inside the try. The lookup above it is
                    // outside, so its exceptions reach the caller.
                    Tools.logError(logger, e, UserId);
                    return DataOperation.CreationFail;
                }
            }
            else return DataOperation.Unsuccess;
        }
        public DataOperation Update(CurrencyUnitEntity updatedEntityClass)
        {
            DateTime saveDateTime = DateTime.Now;
            currencycode updatedRecord = EFaturaContext.currencycode.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (updatedRecord == null) return DataOperation.NonexistenceData;
            // Projecting to dbid makes FirstOrDefault return 0 when no row has the code, and the >
            // 0 test reads 0 as "code is free". For example, editing id 7 with a code held only by
            // id 7 passes, while a code held by id 3 returns Unsuccess.
            var currencyUnitCodeExist = EFaturaContext.currencycode.Where(t => t.code == updatedEntityClass.CurrencyUnitCode).Select(t => t.dbid).FirstOrDefault();
            if (currencyUnitCodeExist > 0 && currencyUnitCodeExist != updatedEntityClass.Id)
            {
                return DataOperation.Unsuccess;
            }
            else
            {
                updatedRecord.code = updatedEntityClass.CurrencyUnitCode;
                updatedRecord.desc = updatedEntityClass.CurrencyUnitDesc;
                updatedRecord.update_datetime = saveDateTime;
                updatedRecord.update_user = UserId;
                // active_flag is left as it was, so editing a soft-deleted row keeps it inactive.
                // There is no try here, so a SaveChanges exception propagates.
                EFaturaContext.SaveChanges();
                return DataOperation.SaveSuccess;
            }
        }
        public DataOperation Delete(int currencyUnitId)
        {
            DateTime saveDateTime = DateTime.Now;
            currencycode deletedRecord = EFaturaContext.currencycode.SingleOrDefault(t => t.dbid == currencyUnitId);
            if (deletedRecord == null) return DataOperation.NonexistenceData;
            // There is no check that the row is already inactive, so deleting it again still
            // succeeds and re-stamps the update fields.
            deletedRecord.active_flag = 0;
            deletedRecord.update_datetime = saveDateTime;
            deletedRecord.update_user = UserId;
            EFaturaContext.SaveChanges();
            return DataOperation.DeleteSuccess;
        }
        public DataOperation Undelete(int currencyUnitId)
        {
            DateTime saveDateTime = DateTime.Now;
            currencycode undeletedRecord = EFaturaContext.currencycode.SingleOrDefault(t => t.dbid == currencyUnitId);
            if (undeletedRecord == null) return DataOperation.NonexistenceData;
            undeletedRecord.active_flag = 1;
            undeletedRecord.update_datetime = saveDateTime;
            undeletedRecord.update_user = UserId;
            EFaturaContext.SaveChanges();
            return DataOperation.UndeleteSuccess;
        }
        protected override CurrencyUnitEntity DataToEntity(currencycode dataClass)
        {
            // This costs one extra users query per mapped row. A missing user or a null name
            // becomes an empty string.
            var lastUpdater = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            return new CurrencyUnitEntity
            {
                Id = dataClass.dbid,
                CurrencyUnitCode = dataClass.code,
                CurrencyUnitDesc = dataClass.desc,
                IsActive = dataClass.active_flag == 1,
                LastUpdatingUser = lastUpdater == null ? "" : lastUpdater.name ?? "",
                LastUpdatingDatetime = dataClass.update_datetime,
            };
        }
    }
}
