/*
 * Reads and writes single distributor rows and maps each to a DistributorEntity with the name and
 * time of its last update. Add inserts a new active row, Update rewrites title, phone and email
 * once the title is free, and Delete and Undelete toggle active_flag instead of removing rows.
 * Every write saves immediately and returns a DataOperation code. Only Add wraps its save in a
 * try, so failures in the other writes surface as exceptions.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity.Sales;
using NLog;
using System;
using System.Data.Entity;
using System.Linq;

namespace elbelia.data.Repository.Sales
{
    public class DistributorRepository : BaseRepositoryWithEntity<distributors, DistributorEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DistributorRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Returns null when the id is unknown. A duplicate id makes SingleOrDefault throw.
        /// </summary>
        public DistributorEntity GetEntity(int id)
        {
            var dataClass = EFaturaContext.distributors.SingleOrDefault(t => (t.dbid == id));
            if (dataClass == null)
                return null;

            return DataToEntity(dataClass);
        }

        /// <summary>
        /// The only pre-check is an Id lookup: a matching stored row returns DataIsAlreadyPresent
        /// without writing. Titles are not checked here, unlike in Update.
        /// </summary>
        public DataOperation Add(DistributorEntity newEntityClass)
        {
            var now = DateTime.Now;
            var dataClass = EFaturaContext.distributors.SingleOrDefault(t => t.dbid == newEntityClass.Id);
            if (dataClass == null)
            {
                // Errors from building or saving the row are logged against UserId and returned as
                // Error.
                try
                {
                    dataClass = new distributors();
                    dataClass.title = newEntityClass.Title;
                    dataClass.phone = newEntityClass.Phone;
                    dataClass.email = newEntityClass.Email;
                    dataClass.active_flag = 1;

                    // One timestamp feeds both the insert and update stamps, so they are equal on
                    // a fresh row.
                    dataClass.insert_datetime = now;
                    dataClass.insert_user = UserId;
                    dataClass.update_datetime = now;
                    dataClass.update_user = UserId;

                    EFaturaContext.distributors.Add(dataClass);
                    EFaturaContext.SaveChanges();

                    return DataOperation.DataAdded;
                }
                catch (Exception e)
                {
                    Tools.logError(logger, e, UserId);
                    return DataOperation.Error;
                }
            }
            else
                return DataOperation.DataIsAlreadyPresent;
        }

        /// <summary>
        /// Returns DataNotFound before any title check when the id is unknown. Only title, phone
        /// and email change, and active_flag is left alone.
        /// </summary>
        public DataOperation Update(DistributorEntity updatedEntityClass)
        {
            var now = DateTime.Now;
            var dataClass = EFaturaContext.distributors.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (dataClass == null)
                return DataOperation.DataNotFound;

            // FirstOrDefault gives 0 when no row has the title. A nonzero id other than the one
            // being updated, such as 4 while updating 9, means the title is taken, and nothing is
            // saved.
            var duplicatedId = EFaturaContext.distributors
                                    .Where(t => t.title == updatedEntityClass.Title)
                                    .Select(t => t.dbid)
                                    .FirstOrDefault();

            if (duplicatedId > 0 && duplicatedId != updatedEntityClass.Id)
                return DataOperation.DataIsAlreadyPresent;

            dataClass.title = updatedEntityClass.Title;
            dataClass.phone = updatedEntityClass.Phone;
            dataClass.email = updatedEntityClass.Email;
            dataClass.update_datetime = now;
            dataClass.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.DataUpdated;
        }

        public DataOperation Delete(int dealerId)
        {
            var now = DateTime.Now;
            var dataClass = EFaturaContext.distributors.SingleOrDefault(t => t.dbid == dealerId);
            if (dataClass == null)
                return DataOperation.DataNotFound;

            // The row remains in the table with its flag cleared; Undelete sets it back to 1.
            dataClass.active_flag = 0;
            dataClass.update_datetime = now;
            dataClass.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.DataDeleted;
        }

        public DataOperation Undelete(int currencyUnitId)
        {
            var now = DateTime.Now;
            var dataClass = EFaturaContext.distributors.SingleOrDefault(t => t.dbid == currencyUnitId);
            if (dataClass == null)
                return DataOperation.DataNotFound;

            dataClass.active_flag = 1;
            dataClass.update_datetime = now;
            dataClass.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.DataUnDeleted;
        }

        protected override DistributorEntity DataToEntity(distributors dataClass)
        {
            // Looks up the last updater with one extra users query per row, using "" when that
            // user or its name is missing. update_datetime.Value throws if the column is null.
            var updateUsers = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            var entity = new DistributorEntity
            {
                Id = dataClass.dbid,
                Title = dataClass.title,
                Phone = dataClass.phone,
                Email = dataClass.email,
                IsActive = dataClass.active_flag == 1,
                LastUpdatingUser = updateUsers != null ? updateUsers.name ?? "" : "",
                LastUpdatingDatetime = dataClass.update_datetime.Value
            };

            return entity;
        }
    }
}
