/*
 * Creates, reads, updates and soft-deletes certificate rows through the base repository's
 * EFaturaContext, converting to and from CertificateEntity. Each write stamps update_datetime and
 * update_user with the current local time and the UserId given to the constructor, while Add also
 * stamps the insert columns. Add and Update refuse a certificate key that another row already
 * holds. Delete and Undelete only flip active_flag, so rows are never physically removed. Results
 * are reported as DataOperation values instead of exceptions, except where SaveChanges itself
 * throws outside Add.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.entity.Company;
using NLog;
using System;
using System.Linq;

namespace elbelia.data.Repository.Company
{
    /// <summary>
    /// The user id stored here is written into the audit columns of every row this repository
    /// creates or changes.
    /// </summary>
    public class CertificateRepository : BaseRepositoryWithEntity<Context.certificates, CertificateEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public CertificateRepository(int userId)
        {
            this.UserId = userId;
        }

        public CertificateEntity GetEntity(int id)
        {
            Context.certificates data = EFaturaContext.certificates.SingleOrDefault(t => t.dbid == id);
            if (data == null) return null;
            return DataToEntity(data);
        }

        /// <summary>
        /// The certificate key must be unused. An existing row with the same certkey yields
        /// TargetEntityAlreadyExists, and nothing is written. Failures while building or saving the
        /// new row are logged with the user id and reported as Fail.
        /// </summary>
        public DataOperation Add(CertificateEntity newEntityClass)
        {
            DateTime now = System.DateTime.Now;

            Context.certificates data = EFaturaContext.certificates.Where(t => t.certkey == newEntityClass.CertificateKey).FirstOrDefault();

            if (data == null)
            {
                try
                {
                    data = new Context.certificates();
                    data.certkey = newEntityClass.CertificateKey;
                    data.serial = newEntityClass.Serial;
                    data.ownername = newEntityClass.OwnerName;
                    data.taxnumber = newEntityClass.TaxNumber;
                    data.validstart_date = newEntityClass.ValidationStartDate;
                    data.validend_date = newEntityClass.ValidationEndDate;
                    data.pin = newEntityClass.Pin;
                    data.pinask_flag = newEntityClass.IsPinAsked ? 1 : 0;
                    data.pinmask_flag = newEntityClass.IsPinMasked ? 1 : 0;
                    // Insert and update stamps share one timestamp and user, so a new row starts
                    // with matching audit fields.
                    data.insert_datetime = now;
                    data.insert_user = this.UserId;
                    data.update_datetime = now;
                    data.update_user = this.UserId;

                    EFaturaContext.certificates.Add(data);
                    // The flag is set after Add but before SaveChanges, so it is still part of the
                    // same insert.
                    data.active_flag = newEntityClass.IsActive ? 1 : 0;

                    EFaturaContext.SaveChanges();
                    return DataOperation.AddedNew;
                }
                catch (Exception ex)
                {
                    Tools.logError(logger, ex, base.UserId);
                    return DataOperation.Fail;
                }
            }
            else
            {
                return DataOperation.TargetEntityAlreadyExists;
            }
        }

        /// <summary>
        /// The row to change is found by Id. Its insert audit columns are left untouched, and only
        /// the update stamps are refreshed.
        /// </summary>
        public DataOperation Update(CertificateEntity updatedEntityClass)
        {
            DateTime now = System.DateTime.Now;

            Context.certificates data = EFaturaContext.certificates.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (data == null)
            {
                return DataOperation.TargetEntityDoesntExist;
            }
            else
            {
                // FirstOrDefault on an int projection returns 0 when no row has the key. A
                // positive id that differs from the one being updated means another row owns the
                // key. For example, giving row 7 a key already held by row 3 yields id1 = 3, so
                // the update is rejected.
                int id1 = EFaturaContext.certificates.Where(t => t.certkey == updatedEntityClass.CertificateKey).Select(t => t.dbid).FirstOrDefault();
                if (id1 > 0 && id1 != updatedEntityClass.Id)
                {
                    return DataOperation.TargetEntityAlreadyExists;
                }

                data.certkey = updatedEntityClass.CertificateKey;
                data.serial = updatedEntityClass.Serial;
                data.ownername = updatedEntityClass.OwnerName;
                data.taxnumber = updatedEntityClass.TaxNumber;
                data.validstart_date = updatedEntityClass.ValidationStartDate;
                data.validend_date = updatedEntityClass.ValidationEndDate;
                data.pin = updatedEntityClass.Pin;
                data.pinask_flag = updatedEntityClass.IsPinAsked ? 1 : 0;
                data.pinmask_flag = updatedEntityClass.IsPinMasked ? 1 : 0;

                data.update_datetime = now;
                data.update_user = this.UserId;

                data.active_flag = updatedEntityClass.IsActive ? 1 : 0;

                EFaturaContext.SaveChanges();
                return DataOperation.UpdateCompleted;
            }
        }

        /// <summary>
        /// Soft delete sets active_flag to 0 and keeps the row. Deleting an already inactive row
        /// still succeeds and refreshes the update stamps.
        /// </summary>
        public DataOperation Delete(int certificatesId)
        {
            DateTime now = System.DateTime.Now;

            Context.certificates data = EFaturaContext.certificates.SingleOrDefault(t => t.dbid == certificatesId);
            if (data == null)
            {
                return DataOperation.TargetEntityDoesntExist;
            }
            else
            {
                data.active_flag = 0;
                data.update_datetime = now;
                data.update_user = this.UserId;
                EFaturaContext.SaveChanges();
                return DataOperation.DeleteCompleted; ;
            }
        }

        /// <summary>
        /// Reverses Delete by setting active_flag back to 1. It behaves the same way on a row that
        /// is already active.
        /// </summary>
        public DataOperation Undelete(int certificatesId)
        {
            DateTime now = System.DateTime.Now;

            Context.certificates data = EFaturaContext.certificates.SingleOrDefault(t => t.dbid == certificatesId);
            if (data == null)
            {
                return DataOperation.TargetEntityDoesntExist;
            }
            else
            {
                data.active_flag = 1;

                data.update_datetime = now;
                data.update_user = this.UserId;

                EFaturaContext.SaveChanges();
                return DataOperation.UndeleteCompleted; ;
            }
        }

        /// <summary>
        /// Each flag is true only when the stored value is exactly 1, so any other integer reads as
        /// false.
        /// </summary>
        protected override CertificateEntity DataToEntity(Context.certificates dataClass)
        {
            Context.users updateUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);

            CertificateEntity entity = new CertificateEntity();
            entity.Id = dataClass.dbid;
            entity.CertificateKey = dataClass.certkey;
            entity.Serial = dataClass.serial;
            entity.OwnerName = dataClass.ownername;
            entity.TaxNumber = dataClass.taxnumber;
            entity.ValidationStartDate = dataClass.validstart_date;
            entity.ValidationEndDate = dataClass.validend_date;
            entity.Pin = dataClass.pin;
            entity.IsPinAsked = dataClass.pinask_flag == 1;
            entity.IsPinMasked = dataClass.pinmask_flag == 1;
            entity.IsActive = dataClass.active_flag == 1;
            return entity;
        }
    }
}
