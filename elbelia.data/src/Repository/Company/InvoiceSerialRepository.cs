/*
 * Reads, inserts, updates and soft-deletes invoice serial settings per company, and maps them to
 * InvoiceSerialEntity objects for display. Add and Update reject a serial code already used by
 * another row of the same company. When a last serial number is given, they check that a matching
 * invoice exists in effe_invoices and take its date as the last invoice date before saving. Delete
 * and Undelete only flip active_flag and stamp the update fields, so rows stay in the table. Every
 * write stamps UserId, which the constructor sets, and DataToEntity runs extra lookups for each
 * row it maps.
 */
using System;
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;

namespace elbelia.data.Repository.Company
{
    public class InvoiceSerialRepository : BaseRepositoryWithEntity<invoice_serial, InvoiceSerialEntity>
    {
        #region Logging
        /// <summary>
        /// Used only in Add, to log exceptions raised during its insert.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        #endregion Logging

        #region Class Constructors
        public InvoiceSerialRepository(int userId)
        { UserId = userId; }
        #endregion

        #region Public Methods
        public InvoiceSerialEntity GetEntity(int id)
        {
            invoice_serial invoice_serial = EFaturaContext.invoice_serial.SingleOrDefault(t => t.dbid == id);
            if (invoice_serial == null) return null;
            return DataToEntity(invoice_serial); ;
        }

        /// <summary>
        /// Returns Insert on success and CheckFailedDuplicateRecord when the company already has
        /// this serial code, active or not. It returns Exception when the last-serial invoice is
        /// missing or the save throws.
        /// </summary>
        public elbelia.common.Enums.DataOperation Add(InvoiceSerialEntity newEntityClass)
        {
            // One timestamp feeds both the insert and the update stamps, so they are equal on a
            // new row.
            DateTime utcDateTime = DateTime.Now;
            invoice_serial invoice_serial = EFaturaContext.invoice_serial.Where(t => t.seri == newEntityClass.InvoiceSerialCode && t.company_id == newEntityClass.CompanyId).FirstOrDefault();
            if (invoice_serial == null)
            {
                try
                {
                    if (newEntityClass.LastSerialUsed > 0)
                    {
                        // Builds the invoice number as serial code, then year, then the last
                        // serial padded to nine digits: code ABC, year Y and LastSerialUsed 42
                        // give ABCY000000042.
                        string faturano = string.Format("{0}{1}{2}", newEntityClass.InvoiceSerialCode, newEntityClass.Year, newEntityClass.LastSerialUsed.ToString().PadLeft(9, '0'));
                        // Only an invoice of this company with cust_supp 1 and exactly that number
                        // counts; without one, nothing is saved and Exception is returned.
                        effe_invoices lastInvoice = EFaturaContext.effe_invoices.Where(t => t.company_id == newEntityClass.CompanyId && t.cust_supp == 1 && t.faturano == faturano).FirstOrDefault();
                        if (lastInvoice == null)
                        {
                            return elbelia.common.Enums.DataOperation.Exception;
                        }
                        // The found invoice's date is also written back into the passed entity.
                        newEntityClass.LastInvoiceDateUsed = lastInvoice.tarih;
                    }
                    // A null or zero last serial stores null in both lastserial and
                    // lastinvoicedate, so the date is kept only alongside a real serial.
                    invoice_serial = new invoice_serial()
                                         {
                                             seri = newEntityClass.InvoiceSerialCode,
                                             year = newEntityClass.Year,
                                             company_id = newEntityClass.CompanyId,
                                             source_system = newEntityClass.SourceSystemId,
                                             lastserial = newEntityClass.LastSerialUsed.GetValueOrDefault() != 0 ? newEntityClass.LastSerialUsed : null,
                                             lastinvoicedate = newEntityClass.LastSerialUsed.GetValueOrDefault() != 0 ? newEntityClass.LastInvoiceDateUsed : null,
                                             insert_datetime = utcDateTime,
                                             insert_user = UserId,
                                             update_datetime = utcDateTime,
                                             update_user = UserId,
                                             active_flag = 1
                                         };
                    EFaturaContext.invoice_serial.Add(invoice_serial);
                    EFaturaContext.SaveChanges();
                    return elbelia.common.Enums.DataOperation.Insert;
                }
                catch (Exception ex)
                {
                    // Exceptions from the lookup or the save are logged with the user id and
                    // reported as Exception.
                    Tools.logError(logger, ex, UserId);
                    return elbelia.common.Enums.DataOperation.Exception;
                }
            }

            return elbelia.common.Enums.DataOperation.CheckFailedDuplicateRecord;
        }

        public elbelia.common.Enums.DataOperation Update(InvoiceSerialEntity updatedEntityClass)
        {
            DateTime utcDateTime = DateTime.Now;
            invoice_serial invoice_serial = EFaturaContext.invoice_serial.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (invoice_serial == null)
            {
                return elbelia.common.Enums.DataOperation.CheckFailedRecordNotFound;
            }
            // FirstOrDefault on the projected dbid gives 0 when no row in the company has this
            // code. Editing row 5 while row 7 already holds the code yields 7, which is above 0
            // and not 5, so the edit is refused; a result of 5 means only this row holds it.
            int dubilcateInvoiceSerialId = EFaturaContext.invoice_serial.Where(t => t.seri == updatedEntityClass.InvoiceSerialCode && t.company_id == updatedEntityClass.CompanyId)
                                                                                  .Select(t => t.dbid)
                                                                                  .FirstOrDefault();
            if (dubilcateInvoiceSerialId > 0 && dubilcateInvoiceSerialId != updatedEntityClass.Id)
            {
                return elbelia.common.Enums.DataOperation.CheckFailedDuplicateRecord;
            }
            // Same last-serial check as in Add: the invoice must exist for this company, otherwise
            // Exception is returned and the row is left unchanged.
            if (updatedEntityClass.LastSerialUsed > 0)
            {
                string faturano = string.Format("{0}{1}{2}", updatedEntityClass.InvoiceSerialCode, updatedEntityClass.Year, updatedEntityClass.LastSerialUsed.ToString().PadLeft(9, '0'));
                effe_invoices lastInvoice = EFaturaContext.effe_invoices.Where(t => t.company_id == updatedEntityClass.CompanyId && t.cust_supp == 1 && t.faturano == faturano).FirstOrDefault();
                if (lastInvoice == null)
                {
                    return elbelia.common.Enums.DataOperation.Exception;
                }
                updatedEntityClass.LastInvoiceDateUsed = lastInvoice.tarih;
            }
            // An update leaves active_flag and the insert stamps untouched.
            invoice_serial.company_id = updatedEntityClass.CompanyId;
            invoice_serial.seri = updatedEntityClass.InvoiceSerialCode;
            invoice_serial.year = updatedEntityClass.Year;
            invoice_serial.source_system = updatedEntityClass.SourceSystemId;
            // As in Add, a zero or null serial clears both the stored serial and its date.
            invoice_serial.lastserial = updatedEntityClass.LastSerialUsed.GetValueOrDefault() != 0 ? updatedEntityClass.LastSerialUsed : null;
            invoice_serial.lastinvoicedate = updatedEntityClass.LastSerialUsed.GetValueOrDefault() != 0 ? updatedEntityClass.LastInvoiceDateUsed : null;
            invoice_serial.update_datetime = utcDateTime;
            invoice_serial.update_user = UserId;
            EFaturaContext.SaveChanges();
            return elbelia.common.Enums.DataOperation.Update;
        }

        /// <summary>
        /// This is a soft delete: the row stays and Undelete can restore it. A missing id gives
        /// CheckFailedRecordNotFound.
        /// </summary>
        public elbelia.common.Enums.DataOperation Delete(int invoiceSerialId)
        {
            DateTime utcDateTime = DateTime.Now;
            invoice_serial invoice_serial = EFaturaContext.invoice_serial.SingleOrDefault(t => t.dbid == invoiceSerialId);
            if (invoice_serial == null)
            {
                return elbelia.common.Enums.DataOperation.CheckFailedRecordNotFound;
            }

            invoice_serial.active_flag = 0; // Aktif değil olarak işaretliyoruz.
            invoice_serial.update_datetime = utcDateTime;
            invoice_serial.update_user = UserId;
            EFaturaContext.SaveChanges();
            return elbelia.common.Enums.DataOperation.Delete;
        }
        public elbelia.common.Enums.DataOperation Undelete(int invoiceSerialId)
        {
            DateTime utcDateTime = DateTime.Now;
            invoice_serial invoice_serial = EFaturaContext.invoice_serial.SingleOrDefault(t => t.dbid == invoiceSerialId);
            if (invoice_serial == null)
            {
                return elbelia.common.Enums.DataOperation.CheckFailedRecordNotFound;
            }

            invoice_serial.active_flag = 1; // yeniden Aktif olarak işaretliyoruz.
            invoice_serial.update_datetime = utcDateTime;
            invoice_serial.update_user = UserId;
            EFaturaContext.SaveChanges();
            return elbelia.common.Enums.DataOperation.Undelete;
        }
        #endregion

        #region Private Methods

        protected override InvoiceSerialEntity DataToEntity(invoice_serial dataClass)
        {
            // Each mapped row costs two extra queries, one for the ERP system matching
            // source_system and one for the last updating user. A missing match or a null user
            // name shows as an empty string.
            erp_system erpSystem = EFaturaContext.erp_system.Where(t => t.erp_id == dataClass.source_system).FirstOrDefault();
            users users = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            // update_datetime.Value throws if the column is null; every write in this class sets
            // it, so rows saved here have it.
            InvoiceSerialEntity entity = new InvoiceSerialEntity()
            {
                Id = dataClass.dbid,
                CompanyName = dataClass.company.name
                 ,
                CompanyId = dataClass.company_id
                 ,
                TaxNumber = dataClass.company.vergi_no
                 ,
                InvoiceSerialCode = dataClass.seri
                 ,
                Year = dataClass.year
                 ,
                SourceSystemName = erpSystem == null ? "" : erpSystem.erp_name_version
                 ,
                SourceSystemId = dataClass.source_system
                 ,
                LastInvoiceDateUsed = dataClass.lastinvoicedate
                 ,
                LastSerialUsed = dataClass.lastserial
                 ,
                IsActive = dataClass.active_flag == 1
                 ,
                LastUpdatingUser = users == null ? "" : users.name ?? ""
                 ,
                LastUpdatingDatetime = dataClass.update_datetime.Value
            };
            return entity;
        }
        #endregion
    }
}
