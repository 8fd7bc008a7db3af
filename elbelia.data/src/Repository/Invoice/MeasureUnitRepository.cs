/*
 * Reads, adds, edits and soft-deletes measure-unit rows, stored in invoicedquantitycode, and maps
 * each row to a MeasureUnitEntity. Rows can be found by id or by description. Add refuses a code
 * that already exists, and Update refuses a code that another row holds. Delete and Undelete only
 * flip active_flag. Every write stamps update_user with the UserId given to the constructor, and
 * DataToEntity fills in the last updater's name from the users table.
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
    public class MeasureUnitRepository : BaseRepositoryWithEntity<invoicedquantitycode, MeasureUnitEntity>
    {
        /// <summary>
        /// Used only by Add's catch, to log insert failures together with the acting user.
        /// </summary>
        static private Logger logger = LogManager.GetCurrentClassLogger();
        public MeasureUnitRepository(int userId)
        {
            UserId = userId;
        }
        public MeasureUnitEntity GetEntity(int id)
        {
            // Inactive rows are returned too. The result is null when no row has this dbid.
            var res = EFaturaContext.invoicedquantitycode.SingleOrDefault(t => t.dbid == id);
            return res == null ? null : DataToEntity(res);
        }
        public MeasureUnitEntity GetEntity(string desc)
        {
            // Only active rows match. When several active rows share a description, the first one
            // the database returns is used, because there is no OrderBy.
            var res = EFaturaContext.invoicedquantitycode.Where(t => t.desc == desc && t.active_flag == 1).FirstOrDefault();
            return res == null ? null : DataToEntity(res);
        }
        public DataOperation Add(MeasureUnitEntity newEntityClass)
        {
            DateTime saveDateTime = DateTime.Now;
            // The duplicate test ignores active_flag, so a soft-deleted row with the same code
            // blocks the insert with Unsuccess, kept apart from CreationFail, which reports a
            // failed save.
            var measureUnitCodeExist = EFaturaContext.invoicedquantitycode.Where(t => t.code == newEntityClass.MeasureUnitCode).FirstOrDefault();
            if (measureUnitCodeExist == null)
            {
                try
                {
                    invoicedquantitycode insertedRecord = new invoicedquantitycode();
                    insertedRecord.code = newEntityClass.MeasureUnitCode;
                    insertedRecord.desc = newEntityClass.MeasureUnitDesc;
                    insertedRecord.active_flag = 1;
                    // One captured timestamp serves as both the insert time and the update time,
                    // so a new row starts with the two equal.
                    insertedRecord.insert_datetime = saveDateTime;
                    insertedRecord.insert_user = UserId;
                    insertedRecord.update_datetime = saveDateTime;
                    insertedRecord.update_user = UserId;
                    EFaturaContext.invoicedquantitycode.Add(insertedRecord);
                    EFaturaContext.SaveChanges();
                    return DataOperation.CreationSuccess;
                }
                catch (Exception e)
                {
                    // Only building and saving the row are inside the try. The lookup before it
                    // can throw to the caller.
                    Tools.logError(logger, e, UserId);
                    return DataOperation.CreationFail;
                }
            }
            else return DataOperation.Unsuccess;
        }
        public DataOperation Update(MeasureUnitEntity updatedEntityClass)
        {
            DateTime saveDateTime = DateTime.Now;
            invoicedquantitycode updatedRecord = EFaturaContext.invoicedquantitycode.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (updatedRecord == null) return DataOperation.NonexistenceData;
            // FirstOrDefault over the projected dbid gives 0 when the code is unused, which the >
            // 0 test treats as free. For example, updating id 4 with a code held only by id 4
            // passes, while a code held by id 9 returns Unsuccess.
            var measureUnitCodeExist = EFaturaContext.invoicedquantitycode.Where(t => t.code == updatedEntityClass.MeasureUnitCode).Select(t => t.dbid).FirstOrDefault();
            if (measureUnitCodeExist > 0 && measureUnitCodeExist != updatedEntityClass.Id)
            {
                return DataOperation.Unsuccess;
            }
            else
            {
                updatedRecord.code = updatedEntityClass.MeasureUnitCode;
                updatedRecord.desc = updatedEntityClass.MeasureUnitDesc;
                updatedRecord.update_datetime = saveDateTime;
                updatedRecord.update_user = UserId;
                // active_flag is untouched, so editing a soft-deleted row keeps it inactive. No
                // try surrounds this save, so its exceptions propagate.
                EFaturaContext.SaveChanges();
                return DataOperation.SaveSuccess;
            }
        }
        public DataOperation Delete(int measureUnitId)
        {
            DateTime saveDateTime = DateTime.Now;
            invoicedquantitycode deletedRecord = EFaturaContext.invoicedquantitycode.SingleOrDefault(t => t.dbid == measureUnitId);
            if (deletedRecord == null) return DataOperation.NonexistenceData;
            // The row stays in the table and only leaves active-only queries such as
            // GetEntity(string). Deleting it again still succeeds and re-stamps the update fields.
            deletedRecord.active_flag = 0;
            deletedRecord.update_datetime = saveDateTime;
            deletedRecord.update_user = UserId;
            EFaturaContext.SaveChanges();
            return DataOperation.DeleteSuccess;
        }
        public DataOperation Undelete(int measureUnitId)
        {
            DateTime saveDateTime = DateTime.Now;
            invoicedquantitycode undeletedRecord = EFaturaContext.invoicedquantitycode.SingleOrDefault(t => t.dbid == measureUnitId);
            if (undeletedRecord == null) return DataOperation.NonexistenceData;
            // There is no duplicate check on restore. Add and Update already count inactive rows
            // when they test for a taken code.
            undeletedRecord.active_flag = 1;
            undeletedRecord.update_datetime = saveDateTime;
            undeletedRecord.update_user = UserId;
            EFaturaContext.SaveChanges();
            return DataOperation.UndeleteSuccess;
        }
        protected override MeasureUnitEntity DataToEntity(invoicedquantitycode dataClass)
        {
            // This runs one extra users query per mapped row. A missing user or a null name gives
            // an empty string.
            var lastUpdater = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            return new MeasureUnitEntity
            {
                Id = dataClass.dbid,
                MeasureUnitCode = dataClass.code,
                MeasureUnitDesc = dataClass.desc,
                IsActive = dataClass.active_flag == 1,
                LastUpdatingUser = lastUpdater == null ? "" : lastUpdater.name ?? "",
                LastUpdatingDatetime = dataClass.update_datetime,
            };
        }
    }
}
