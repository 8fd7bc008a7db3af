/*
 * Reads, inserts and updates electronic invoice rows in effe_invoices through a shared Entity
 * Framework context, stamping its writes with the repository's user id. Invoices come in singly
 * through Add or in batches through AddMultiple, which runs in an explicit database transaction
 * and reports back through a ref ResponseHeader. Reads go through GetEntity and DataToEntity,
 * which also record the read via InvoiceRead. Outgoing invoices move through confirm, send, retry
 * and cancel steps. Incoming commercial invoices get accept, reject or return answers only within
 * a day window counted from their delivered envelope. Because the context is shared, each
 * SaveChanges persists every change still tracked, and the static
 * EFRegistration.SuspendExecutionStrategy flag is raised around each explicit transaction.
 */
using elbelia.common;
using elbelia.common.Consts;
using elbelia.common.Enums;
using elbelia.common.Ubltr.Invoice21;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using elbelia.data.entity.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using NLog;

namespace elbelia.data.Repository.Invoice
{
    /// <summary>
    /// Repository for effe_invoices rows mapped to InvoiceEntity. Every query runs against the
    /// inherited EFaturaContext, and the inherited UserId becomes the insert, update and response
    /// user on the rows this class writes.
    /// </summary>
    public class InvoiceRepository : BaseRepositoryWithEntity<effe_invoices, InvoiceEntity>
    {
        /// <summary>
        /// The id is used as given for the audit columns. InvoiceRead records nothing when it is
        /// zero or negative, so a repository built with 0 can still read invoices without leaving
        /// read marks.
        /// </summary>
        public InvoiceRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Returns null when no row has this dbid, and in that case no read is recorded. Otherwise
        /// the entity is built from the invoice row, and its XML is then swapped for the newest
        /// signed version if one exists.
        /// </summary>
        public InvoiceEntity GetEntity(int id)
        {
            effe_invoices effeInvoice = EFaturaContext.effe_invoices.SingleOrDefault(t => t.dbid == id);
            if (effeInvoice == null)
            {
                return null;
            }

            // Picks the signed XML with the highest seq for this invoice and applies no
            // active_flag filter, so a version deactivated by AddMultiple can still be returned
            // when no newer one exists.
            invxmlsigned invXmlSigned = EFaturaContext.invxmlsigned
                                                      .Where(t => t.dbid == id)
                                                      .OrderByDescending(t => t.seq)
                                                      .FirstOrDefault();

            // DataToEntity parses the stored xmlinvoice for the address and calls InvoiceRead,
            // which saves a read record, so every GetEntity that finds a row also writes to the
            // database.
            InvoiceEntity invoice = DataToEntity(effeInvoice);
            if (invXmlSigned != null)
            {
                // Only the returned entity's InvoiceXml is replaced. The xmlinvoice column on the
                // tracked row keeps its own content.
                invoice.InvoiceXml = invXmlSigned.signedxml;
            }
            return invoice;
        }

        /// <summary>
        /// Inserts or overwrites a batch of invoices as one unit. The first item that fails, or
        /// that collides with an invoice that may not be replaced, rolls back every item before it
        /// and returns at once. ResponseHeader is passed by ref so the caller reads back remark,
        /// result and responsetrxid; on the failure paths only remark is filled.
        /// </summary>
        public DataOperation AddMultiple(List<InvoiceEntity> invoiceEntities, ref ResponseHeader ResponseHeader)
        {
            // One timestamp is shared by every row the batch writes, so all inserted or
            // overwritten invoices get identical insert and update times.
            DateTime dtNow = DateTime.Now;

            // The flag is raised before the tracking row and the transaction, and each return in
            // this method lowers it again. A new return path has to do the same.
            EFRegistration.SuspendExecutionStrategy = true;

            // Tracking row for this call. Its remark starts with the method name and later gets
            // "success" or "error (message)" appended, e.g. "InvoiceRepository->AddMultiple:error
            // (Fatura zaten kayıtlı)".
            businesstrxid response = new businesstrxid
            {
                userid = this.UserId,
                requesttrxid = ResponseHeader.requesttrxid,
                insert_datetime = DateTime.Now,
                remark = "InvoiceRepository->AddMultiple:"
            };

            // The row is saved before BeginTransaction, so it is committed on its own, survives
            // any rollback of the batch, and already has a generated dbid for responsetrxid.
            EFaturaContext.businesstrxid.Add(response);
            EFaturaContext.SaveChanges();

            // An existing row whose status is one of these values may be overwritten by the new
            // version. Any other status, apart from the failed e-archive case handled below, stops
            // the whole batch with AlreadyExists.
            List<int> changeableStatus = new List<int> { -1, 0, 10, 12, 16 };//Silinebilen Fatura Statüleri

            // Each insert or update calls SaveChanges inside this transaction, so later items in
            // the same list see earlier ones in their lookups. For two entries with the same UUID,
            // the first is inserted and the second is then treated as an overwrite of it.
            using (DbContextTransaction dbTransaction = EFaturaContext.Database.BeginTransaction())
            {
                foreach (var newEntityClass in invoiceEntities)
                {
                    // The first match is by UUID among active rows, with no company or direction
                    // filter. A UUID already used by any company therefore counts as existing.
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .Where(t => t.uuid == newEntityClass.InvoiceUUID && t.active_flag == 1)
                                                          .FirstOrDefault();

                    // The fallback match by invoice number runs only when a number is given, and
                    // it is scoped to the same company and direction. For example, number X for
                    // company 5 outgoing does not match number X for company 6.
                    if (existingDataClass == null && newEntityClass.InvoiceID != null)
                    {
                        existingDataClass = EFaturaContext.effe_invoices
                                                          .Where(t => t.faturano == newEntityClass.InvoiceID &&
                                                                      t.company_id == newEntityClass.CompanyId &&
                                                                      t.cust_supp == newEntityClass.DirectionId &&
                                                                      t.active_flag == 1)
                                                          .FirstOrDefault();
                    }

                    if (existingDataClass == null)
                    {
                        try
                        {
                            elbelia.data.Context.effe_invoices effeInvoiceData = new elbelia.data.Context.effe_invoices()
                            {
                                uuid = newEntityClass.InvoiceUUID,
                                faturano = newEntityClass.InvoiceID,
                                status = newEntityClass.InvoiceStatusId,
                                processed = 0,
                                cust_sup_id = newEntityClass.SupplierId,
                                cust_supp = newEntityClass.DirectionId,
                                supplier_alias = newEntityClass.SupplierAlias,
                                company_id = newEntityClass.CompanyId,
                                company_alias = newEntityClass.CompanyAlias,
                                tutar = newEntityClass.InvoiceAmount,
                                tarih = newEntityClass.InvoiceDate,
                                despatchref = newEntityClass.DespatchReference,
                                despatchdate = newEntityClass.DespatchDate,
                                gib_invoice_type = newEntityClass.GIBInvoiceTypeId.ToString(),
                                senario_id = newEntityClass.InvoiceScenarioId,
                                currencycode = newEntityClass.CurrencyCode,
                                xmlinvoice = newEntityClass.InvoiceXml,
                                aciklama = newEntityClass.Notes,
                                exchangerate = newEntityClass.ExchangeRate,
                                invsource = newEntityClass.InvoiceSource,
                                allowedusers = "",
                                read_flag = 1,
                                userid = this.UserId,
                                electronic = 1,
                                active_flag = 1,
                                archive_flag = newEntityClass.IsArchive ? 1 : 0,
                                insert_datetime = dtNow,
                                insert_user = this.UserId,
                                update_datetime = dtNow,
                                update_user = this.UserId,
                                earchive_flag = newEntityClass.IsEArchiveInvoice ? 1 : 0                                
                            };

                            // Booleans for archive and e-archive are stored as 1 or 0.
                            // gib_invoice_type is stored as text and converted back by
                            // Tools.IsItNumber in DataToEntity.
                            EFaturaContext.effe_invoices.Add(effeInvoiceData);

                            // Saving per item, rather than once at the end, writes the insert into
                            // the open transaction right away. A database error is then caught
                            // here and tied to this item.
                            EFaturaContext.SaveChanges();
                        }
                        catch (Exception x)
                        {
                            // Disposing the uncommitted transaction rolls back every row written
                            // so far in this batch. The tracking row was committed earlier and is
                            // not affected.
                            dbTransaction.Dispose();
                            // Rows still marked Added are detached so that the SaveChanges below,
                            // which stores the error remark, does not try to insert them again
                            // outside the transaction.
                            foreach (var entry in EFaturaContext.ChangeTracker.Entries<effe_invoices>().Where(e => e.State == EntityState.Added).ToList()) entry.State = EntityState.Detached;

                            string msg = x.Message;
                            response.remark += string.Format("error ({0})", msg);
                            ResponseHeader.remark = msg;
                            // This save runs with no transaction open, so the appended error
                            // remark on the tracking row is committed even though the batch was
                            // rolled back.
                            EFaturaContext.SaveChanges();
                            EFRegistration.SuspendExecutionStrategy = false;
                            Tools.logError(logger, x, UserId);
                            return DataOperation.DataError;
                        }
                    }
                    else
                    {
                        // On the overwrite path every column is replaced as for a new insert,
                        // including insert_datetime and insert_user. The row looks freshly
                        // inserted at dtNow but keeps its dbid.
                        if (changeableStatus.Contains(existingDataClass.status))
                        {
                            try
                            {
                                // The match may have come from the invoice-number lookup, so the
                                // stored UUID can change here to the incoming one.
                                existingDataClass.uuid = newEntityClass.InvoiceUUID;
                                existingDataClass.faturano = newEntityClass.InvoiceID;
                                existingDataClass.status = newEntityClass.InvoiceStatusId;
                                existingDataClass.processed = 0;
                                existingDataClass.cust_sup_id = newEntityClass.SupplierId;
                                existingDataClass.cust_supp = newEntityClass.DirectionId;
                                existingDataClass.supplier_alias = newEntityClass.SupplierAlias;
                                existingDataClass.company_id = newEntityClass.CompanyId;
                                existingDataClass.company_alias = newEntityClass.CompanyAlias;
                                existingDataClass.tutar = newEntityClass.InvoiceAmount;
                                existingDataClass.tarih = newEntityClass.InvoiceDate;
                                existingDataClass.despatchref = newEntityClass.DespatchReference;
                                existingDataClass.despatchdate = newEntityClass.DespatchDate;
                                existingDataClass.gib_invoice_type = newEntityClass.GIBInvoiceTypeId.ToString();
                                existingDataClass.senario_id = newEntityClass.InvoiceScenarioId;
                                existingDataClass.currencycode = newEntityClass.CurrencyCode;
                                existingDataClass.uuid = newEntityClass.InvoiceUUID;
                                existingDataClass.xmlinvoice = newEntityClass.InvoiceXml;
                                existingDataClass.aciklama = newEntityClass.Notes;
                                existingDataClass.exchangerate = newEntityClass.ExchangeRate;
                                existingDataClass.invsource = newEntityClass.InvoiceSource;
                                existingDataClass.allowedusers = string.Empty;
                                existingDataClass.read_flag = 1;
                                existingDataClass.userid = this.UserId;
                                existingDataClass.electronic = 1;
                                existingDataClass.active_flag = 1;
                                existingDataClass.archive_flag = newEntityClass.IsArchive ? 1 : 0;
                                existingDataClass.insert_datetime = dtNow;
                                existingDataClass.insert_user = this.UserId;
                                existingDataClass.update_datetime = dtNow;
                                existingDataClass.update_user = this.UserId;

                                // Approved and signed XML rows already stored for this dbid are
                                // deactivated, leaving none of them active once the invoice
                                // content has been replaced.
                                List<invxmlapproved> oldApprovedInvoices = EFaturaContext.invxmlapproved
                                                                                         .Where(t => t.dbid == existingDataClass.dbid && t.active_flag == 1)
                                                                                         .ToList();
                                foreach (var item in oldApprovedInvoices)
                                {
                                    item.active_flag = 0;
                                }

                                List<invxmlsigned> oldSignedInvoices = EFaturaContext.invxmlsigned
                                                                                     .Where(t => t.dbid == existingDataClass.dbid && t.active_flag == 1)
                                                                                     .ToList();
                                foreach (var item in oldSignedInvoices)
                                {
                                    item.active_flag = 0;
                                }

                                // One save covers the overwritten invoice and the deactivated XML
                                // rows together, inside the batch transaction.
                                EFaturaContext.SaveChanges();
                            }
                            catch (Exception x)
                            {
                                dbTransaction.Dispose();
                                // Modified entries are reset to Unchanged before the remark is
                                // appended below. The overwritten invoice values and deactivated
                                // XML flags are then not written by the save that stores the
                                // remark.
                                foreach (var entry in EFaturaContext.ChangeTracker.Entries().Where(e => e.State == EntityState.Modified).ToList()) entry.State = EntityState.Unchanged;

                                string msg = x.Message;
                                response.remark += string.Format("error ({0})", msg);
                                ResponseHeader.remark = msg;
                                EFaturaContext.SaveChanges();
                                EFRegistration.SuspendExecutionStrategy = false;
                                Tools.logError(logger, x, UserId);
                                return DataOperation.DataError;
                            }
                        }
                        else 
                        if (existingDataClass.status == (int)GIBOutgoingInvoiceStatus.ResponseUnSuccesfull && existingDataClass.earchive_flag == 1)
                        {
                            try
                            {
                                existingDataClass.status = newEntityClass.InvoiceStatusId;
                                existingDataClass.processed = 0;
                                existingDataClass.supplier_alias = newEntityClass.SupplierAlias;
                                existingDataClass.update_datetime = dtNow;
                                existingDataClass.update_user = this.UserId;

                                EFaturaContext.SaveChanges();
                            }
                            catch (Exception x)
                            {
                                dbTransaction.Dispose();
                                // Same rollback handling as the overwrite path: tracked changes go
                                // back to Unchanged so they are not saved together with the error
                                // remark.
                                foreach (var entry in EFaturaContext.ChangeTracker.Entries().Where(e => e.State == EntityState.Modified).ToList()) entry.State = EntityState.Unchanged;

                                string msg = x.Message;
                                response.remark += string.Format("error ({0})", msg);
                                ResponseHeader.remark = msg;
                                EFaturaContext.SaveChanges();
                                EFRegistration.SuspendExecutionStrategy = false;
                                Tools.logError(logger, x, UserId);
                                return DataOperation.DataError;
                            }
                        }
                        else
                        {
                            // Any other existing status stops the batch. The transaction is
                            // dropped, which rolls back items already processed, and the call
                            // reports AlreadyExists with the message copied into both remarks.
                            dbTransaction.Dispose();

                            string msg = "Fatura zaten kayıtlı";
                            response.remark += string.Format("error ({0})", msg);
                            ResponseHeader.remark = msg;
                            EFaturaContext.SaveChanges();
                            EFRegistration.SuspendExecutionStrategy = false;
                            return DataOperation.AlreadyExists;
                        }
                    }
                }

                // Reached only when every item was inserted or updated. A single commit makes the
                // whole batch visible at once.
                dbTransaction.Commit();

                // The success result and remark are saved after the commit in their own save, then
                // copied to the header. responsetrxid is the tracking row's dbid generated at the
                // first save.
                response.result = 1;//success
                response.remark += "success";
                EFaturaContext.SaveChanges();

                ResponseHeader.result = response.result;
                ResponseHeader.responsetrxid = response.dbid;
            }

            // Lowered after the using block, so the transaction is already disposed when the flag
            // drops.
            EFRegistration.SuspendExecutionStrategy = false;

            // Succesful is returned only after the commit; callers read the details from
            // ResponseHeader.
            return DataOperation.Succesful;
        }

        /// <summary>
        /// Inserts one invoice without an explicit transaction. An active row with the same company
        /// and direction and either the same UUID or the same invoice number counts as a duplicate
        /// and gives AlreadyExists. A missing company or supplier row gives DataError before
        /// anything is written.
        /// </summary>
        public DataOperation Add(InvoiceEntity newEntityClass)
        {
            DateTime dtNow = DateTime.Now;

            // Example: an incoming invoice with a new UUID but a number N already used by an
            // active incoming row of the same company matches here. The number test is skipped
            // when InvoiceID is null, leaving only the UUID test.
            var existingDataClass = EFaturaContext.effe_invoices
                                                  .Where(t => (t.uuid == newEntityClass.InvoiceUUID ||
                                                               (newEntityClass.InvoiceID != null && t.faturano == newEntityClass.InvoiceID)) &&
                                                               t.company_id == newEntityClass.CompanyId &&
                                                               t.cust_supp == newEntityClass.DirectionId &&
                                                               t.active_flag == 1)
                                                  .FirstOrDefault();
            if (existingDataClass == null)
            {
                // Find checks the context's tracked entities first, then the database. Both rows
                // serve only as an existence check; nothing from them is copied into the invoice.
                var company = EFaturaContext.company.Find(newEntityClass.CompanyId);
                var supplier = EFaturaContext.suppliers.Find(newEntityClass.SupplierId);
                // If either row is missing, a message is logged and DataError returned before any
                // entity is added to the context.
                if (company == null || supplier == null)
                {
                    Tools.logError(logger, "Firma veya müşteri kaydı bulunamadı", UserId);
                    return DataOperation.DataError;
                }

                try
                {
                    effe_invoices dataClass = new effe_invoices()
                    {
                        faturano = newEntityClass.InvoiceID,
                        status = newEntityClass.InvoiceStatusId,
                        cust_sup_id = newEntityClass.SupplierId,
                        cust_supp = newEntityClass.DirectionId,
                        supplier_alias = newEntityClass.SupplierAlias,
                        company_id = newEntityClass.CompanyId,
                        company_alias = newEntityClass.CompanyAlias,
                        tutar = newEntityClass.InvoiceAmount,
                        tarih = newEntityClass.InvoiceDate,
                        despatchref = newEntityClass.DespatchReference,
                        despatchdate = newEntityClass.DespatchDate,
                        gib_invoice_type = newEntityClass.GIBInvoiceTypeId.ToString(),
                        senario_id = newEntityClass.InvoiceScenarioId,
                        currencycode = newEntityClass.CurrencyCode,
                        uuid = newEntityClass.InvoiceUUID,
                        xmlinvoice = newEntityClass.InvoiceXml,
                        aciklama = newEntityClass.Notes,
                        exchangerate = newEntityClass.ExchangeRate,
                        invsource = newEntityClass.InvoiceSource,
                        allowedusers = "",
                        read_flag = 1,
                        userid = this.UserId,
                        electronic = 1,
                        active_flag = 1,
                        archive_flag = newEntityClass.IsArchive ? 1 : 0,
                        insert_datetime = dtNow,
                        insert_user = this.UserId,
                        update_datetime = dtNow,
                        update_user = this.UserId,
                        earchive_flag = newEntityClass.IsEArchiveInvoice ? 1 : 0
                    };

                    EFaturaContext.effe_invoices.Add(dataClass);

                    // SaveChanges errors such as constraint violations are logged and reported as
                    // DataError, not rethrown.
                    EFaturaContext.SaveChanges();

                    return DataOperation.Succesful;
                }
                catch (Exception x)
                {
                    Tools.logError(logger, x, UserId);
                    return DataOperation.DataError;
                }
            }
            else
            {
                return DataOperation.AlreadyExists;
            }
        }

        /// <summary>
        /// Overwrites an existing row found by Id. The UUID must not belong to another active row
        /// of the same company and direction, and the company and supplier must exist. Insert
        /// stamps, userid, read flag and active flag keep their values. Exceptions from SaveChanges
        /// are not caught here.
        /// </summary>
        public DataOperation Update(InvoiceEntity updatedEntityClass)
        {
            DateTime dtNow = DateTime.Now;

            effe_invoices existingDataClass = EFaturaContext.effe_invoices
                                                            .SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (existingDataClass == null)
            {
                return DataOperation.NotFound;
            }

            // Selecting dbid yields 0 when no row matches, so only a positive id that differs from
            // the one being updated counts as a clash. For example, updating row 7 with its own
            // unchanged UUID finds 7 and passes.
            int alreadyExistId = EFaturaContext.effe_invoices
                                               .Where(t => t.uuid == updatedEntityClass.InvoiceUUID &&
                                                           t.company_id == updatedEntityClass.CompanyId &&
                                                           t.cust_supp == updatedEntityClass.DirectionId &&
                                                           t.active_flag == 1)
                                               .Select(t => t.dbid)
                                               .FirstOrDefault();
            if (alreadyExistId > 0 && alreadyExistId != updatedEntityClass.Id)
            {
                return DataOperation.AlreadyExists;
            }

            // Same existence check as Add; failing it logs a message and leaves the row untouched.
            var company = EFaturaContext.company.Find(updatedEntityClass.CompanyId);
            var supplier = EFaturaContext.suppliers.Find(updatedEntityClass.SupplierId);
            if (company == null || supplier == null)
            {
                Tools.logError(logger, "Firma veya müşteri kaydı bulunamadı", UserId);
                return DataOperation.DataError;
            }

            existingDataClass.faturano = updatedEntityClass.InvoiceID;
            existingDataClass.cust_supp = updatedEntityClass.DirectionId;
            existingDataClass.company_id = updatedEntityClass.CompanyId;
            existingDataClass.company_alias = updatedEntityClass.CompanyAlias;
            existingDataClass.cust_sup_id = updatedEntityClass.SupplierId;
            existingDataClass.supplier_alias = updatedEntityClass.SupplierAlias;
            existingDataClass.tutar = updatedEntityClass.InvoiceAmount;
            existingDataClass.tarih = updatedEntityClass.InvoiceDate;
            existingDataClass.despatchref = updatedEntityClass.DespatchReference;
            existingDataClass.despatchdate = updatedEntityClass.DespatchDate;
            existingDataClass.gib_invoice_type = updatedEntityClass.GIBInvoiceTypeId.ToString();
            existingDataClass.senario_id = updatedEntityClass.InvoiceScenarioId;
            existingDataClass.currencycode = updatedEntityClass.CurrencyCode;
            existingDataClass.uuid = updatedEntityClass.InvoiceUUID;
            existingDataClass.xmlinvoice = updatedEntityClass.InvoiceXml;
            existingDataClass.aciklama = updatedEntityClass.Notes;
            existingDataClass.exchangerate = updatedEntityClass.ExchangeRate;
            // status is taken straight from the entity with no transition check, unlike the
            // dedicated status methods below.
            existingDataClass.status = updatedEntityClass.InvoiceStatusId;
            existingDataClass.invsource = updatedEntityClass.InvoiceSource;
            existingDataClass.archive_flag = updatedEntityClass.IsArchive ? 1 : 0;
            existingDataClass.update_datetime = dtNow;
            existingDataClass.update_user = this.UserId;
            existingDataClass.earchive_flag = updatedEntityClass.IsEArchiveInvoice ? 1 : 0;

            EFaturaContext.SaveChanges();

            return DataOperation.Updated;
        }

        /// <summary>
        /// Soft delete: the row stays in the table with active_flag 0. The duplicate lookups in
        /// Add, AddMultiple and Update, which consider only active rows, no longer see it.
        /// </summary>
        public DataOperation Delete(int invoiceId)
        {
            DateTime dtNow = DateTime.Now;

            effe_invoices existingDataClass = EFaturaContext.effe_invoices
                                                            .SingleOrDefault(t => t.dbid == invoiceId);
            if (existingDataClass == null)
            {
                return DataOperation.NotFound;
            }

            existingDataClass.active_flag = 0;
            // archive_flag is set here but Undelete does not clear it, so a restored invoice stays
            // archived.
            existingDataClass.archive_flag = 1;
            existingDataClass.update_datetime = dtNow;
            existingDataClass.update_user = this.UserId;

            EFaturaContext.SaveChanges();

            return DataOperation.Deleted;
        }

        /// <summary>
        /// Sets active_flag back to 1 for the row with this id whatever its status, and stamps the
        /// update user and time.
        /// </summary>
        public DataOperation Undelete(int invoiceId)
        {
            DateTime dtNow = DateTime.Now;

            effe_invoices existingDataClass = EFaturaContext.effe_invoices
                                                            .SingleOrDefault(t => t.dbid == invoiceId);
            if (existingDataClass == null)
            {
                return DataOperation.NotFound;
            }

            existingDataClass.active_flag = 1;
            existingDataClass.update_datetime = dtNow;
            existingDataClass.update_user = this.UserId;

            EFaturaContext.SaveChanges();

            return DataOperation.UnDeleted;
        }

        /// <summary>
        /// Moves outgoing invoices from WaitingToConfirm to WaitingToSend. Ids that don't match,
        /// because the row is missing, incoming, inactive or in another status, are skipped
        /// silently, so the result is Confirmed even when no row changed.
        /// </summary>
        public DataOperation ConfirmOutgoing(List<int> invoiceIds)
        {
            DateTime dtNow = DateTime.Now;

            // An empty list is the only input rejected up front; a null list throws here, before
            // the try block.
            if (invoiceIds.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                t.cust_supp == (int)InvoceProcessType.OUT &&
                                                                                t.active_flag == 1 &&
                                                                                t.status == (int)GIBOutgoingInvoiceStatus.WaitingToConfirm);
                    if (existingDataClass != null)
                    {
                        existingDataClass.status = (int)GIBOutgoingInvoiceStatus.WaitingToSend;
                        // processed is set to 1 here, while SendOutgoing and RetrySendOutgoing set
                        // it to 0 when they mark a row as Send.
                        existingDataClass.processed = 1;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }
                // A single SaveChanges covers the whole list. Entity Framework writes all matched
                // rows in one transaction of its own, so on error none of them are stored.
                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Marks outgoing invoices as Send from any of five statuses and stores the certification
        /// key, PIN and schedule flag on each row. Non-matching ids are skipped; the method returns
        /// Confirmed unless the list is empty or an exception occurs.
        /// </summary>
        public DataOperation SendOutgoing(List<int> invoiceIds, string certificationkey, string pin, bool scheduled)
        {
            DateTime dtNow = DateTime.Now;

            if (invoiceIds.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    // WaitingToConfirm is accepted here, so a caller can go straight to sending
                    // without calling ConfirmOutgoing first.
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                t.cust_supp == (int)InvoceProcessType.OUT &&
                                                                                t.active_flag == 1 &&
                                                                                (t.status == (int)GIBOutgoingInvoiceStatus.WaitingToConfirm ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.WaitingToSend ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.ResponseSuccesfull ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.ResponseError ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.UnknownOrNetyok));

                    if (existingDataClass != null)
                    {
                        existingDataClass.status = (int)GIBOutgoingInvoiceStatus.Send;
                        existingDataClass.certkey = certificationkey;
                        existingDataClass.pin = pin;
                        existingDataClass.schedule_flag = scheduled ? 1 : 0;
                        existingDataClass.processed = 0;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Narrower than SendOutgoing: only rows in ResponseSuccesfull, ResponseError or
        /// UnknownOrNetyok are set back to Send. certkey, pin and schedule_flag keep whatever
        /// earlier calls stored.
        /// </summary>
        public DataOperation RetrySendOutgoing(List<int> invoiceIds)
        {
            DateTime dtNow = DateTime.Now;

            if (invoiceIds.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                t.cust_supp == (int)InvoceProcessType.OUT &&
                                                                                t.active_flag == 1 &&
                                                                                (t.status == (int)GIBOutgoingInvoiceStatus.ResponseSuccesfull ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.ResponseError ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.UnknownOrNetyok));
                    if (existingDataClass != null)
                    {
                        existingDataClass.status = (int)GIBOutgoingInvoiceStatus.Send;
                        existingDataClass.processed = 0;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Records acceptance for incoming commercial invoices as one all-or-nothing batch. Every
        /// id must point at an active, unprocessed, available row whose delivered envelope falls
        /// within the response window. Otherwise the transaction is rolled back and DataError is
        /// returned without saving any of them.
        /// </summary>
        public DataOperation AcceptIncoming(List<int> invoiceIds, string certificationkey, string pin)
        {
            DateTime dtNow = DateTime.Now;

            int invoiceResponseDayLimit = TimeDimension.ResponseDayLimit;
            // limitDate is today's midnight minus the configured number of days. With a limit of
            // 5, an envelope inserted at any hour six days ago falls before limitDate and is
            // refused, while one inserted at any hour five days ago passes.
            DateTime limitDate = DateTime.Now.Date.AddDays(-1 * invoiceResponseDayLimit);

            if (invoiceIds.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                // Raised before BeginTransaction; the returns inside the try lower it again.
                EFRegistration.SuspendExecutionStrategy = true;

                using (DbContextTransaction dbTransaction = EFaturaContext.Database.BeginTransaction())
                {
                    foreach (var invoiceId in invoiceIds)
                    {
                        // processed must be 0 and status IncomingAvailable. An invoice already
                        // answered by this method, RejectIncoming or ReturnIncoming no longer
                        // matches, because those set a waiting-send status and processed -99.
                        var existingDataClass = EFaturaContext.effe_invoices
                                                              .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                    t.cust_supp == (int)InvoceProcessType.IN &&
                                                                                    t.senario_id == (int)InvoiceScenario.Commercial &&
                                                                                    t.active_flag == 1 &&
                                                                                    t.processed == 0 &&
                                                                                    t.status == (int)GIBIncominglInvoiceStatus.IncomingAvailable);
                        // A single unmatched id aborts the whole batch; the log message names the
                        // method and the id.
                        if (existingDataClass == null)
                        {
                            dbTransaction.Rollback();
                            EFRegistration.SuspendExecutionStrategy = false;

                            string msg = string.Format("{0} {1} IDli faturaya erişilemedi", "AcceptIncoming", invoiceId);
                            Tools.logError(logger, msg, UserId);

                            return DataOperation.DataError;
                        }

                        // Takes the envelope id for this invoice from allinvoicesview rows whose
                        // envelope status is EnvelopeDelivered. A missing row or a null id becomes
                        // 0.
                        int envelope_sysenv_id = EFaturaContext.allinvoicesview
                                                               .Where(t => t.dbid == invoiceId &&
                                                                           t.envstatus == (int)EnvelopeOperations.EnvelopeDelivered)
                                                               .Select(t => t.envelope_sysenv_id)
                                                               .FirstOrDefault() ?? 0;

                        // The envelope's insert time starts the response window. No matching
                        // envelope, or a null insert time, yields a null date.
                        DateTime? envelopeProcessDate = EFaturaContext.envelope
                                                                      .Where(t => t.dbid == envelope_sysenv_id)
                                                                      .Select(t => t.insert_datetime)
                                                                      .FirstOrDefault();

                        // An invoice with no delivered envelope, or whose envelope has no insert
                        // time, is refused.
                        if (!envelopeProcessDate.HasValue)
                        {
                            dbTransaction.Rollback();//hatalı varsa tümünü geri al.
                            EFRegistration.SuspendExecutionStrategy = false;
                            return DataOperation.DataError;
                        }

                        // The same rollback applies when the envelope is older than limitDate, as
                        // in the worked example above.
                        if (envelopeProcessDate.HasValue && envelopeProcessDate.Value < limitDate)
                        {
                            dbTransaction.Rollback();//hatalı varsa tümünü geri al.
                            EFRegistration.SuspendExecutionStrategy = false;
                            return DataOperation.DataError;
                        }

                        if (existingDataClass != null)
                        {
                            existingDataClass.status = (int)GIBIncominglInvoiceStatus.AcceptedWaitingSend;
                            existingDataClass.reason = "Fatura kabul edildi";
                            existingDataClass.certkey = certificationkey;
                            existingDataClass.pin = pin;
                            // -99 takes the row out of the processed == 0 filter used by every
                            // incoming response method in this class, so the invoice cannot be
                            // answered twice.
                            existingDataClass.processed = -99;
                            existingDataClass.update_datetime = dtNow;
                            existingDataClass.update_user = this.UserId;
                            // response_type keeps which answer was given; RetryResponse reads it
                            // to rebuild the waiting-send status.
                            existingDataClass.response_type = (int)InvoiceResponseType.Accept;
                            existingDataClass.response_datetime = dtNow;
                            existingDataClass.response_userid = this.UserId;
                        }
                    }

                    // Changes are saved once, after every id has passed its checks. The
                    // transaction is committed only after that save succeeds.
                    EFaturaContext.SaveChanges();
                    dbTransaction.Commit();
                }

                EFRegistration.SuspendExecutionStrategy = false;

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                // Leaving the using block through an exception disposes the transaction, which
                // rolls back anything not committed; the exception is logged and DataError
                // returned.
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Same flow as AcceptIncoming, but each entry carries its own rejection reason, and each
        /// refusal logs a message naming the method and the invoice id or number. An empty list is
        /// logged before DataError is returned.
        /// </summary>
        public DataOperation RejectIncoming(List<InvoiceRejectListEntity> invoiceRejects, string certificationkey, string pin)
        {
            DateTime dtNow = DateTime.Now;

            int invoiceResponseDayLimit = TimeDimension.ResponseDayLimit;
            DateTime limitDate = DateTime.Now.Date.AddDays(-1 * invoiceResponseDayLimit);

            if (invoiceRejects.Count == 0)
            {
                string msg = "Red edilecek fatura listesi boş geldi";
                Tools.logError(logger, msg, UserId);
                return DataOperation.DataError;
            }

            try
            {
                EFRegistration.SuspendExecutionStrategy = true;

                using (DbContextTransaction dbTransaction = EFaturaContext.Database.BeginTransaction())
                {
                    foreach (var invoiceReject in invoiceRejects)
                    {
                        var existingDataClass = EFaturaContext.effe_invoices
                                                              .SingleOrDefault(t => t.dbid == invoiceReject.Id &&
                                                                                    t.cust_supp == (int)InvoceProcessType.IN &&
                                                                                    t.senario_id == (int)InvoiceScenario.Commercial &&
                                                                                    t.active_flag == 1 &&
                                                                                    t.processed == 0 &&
                                                                                    t.status == (int)GIBIncominglInvoiceStatus.IncomingAvailable);
                        if (existingDataClass == null)
                        {
                            dbTransaction.Rollback();
                            EFRegistration.SuspendExecutionStrategy = false;
                            
                            string msg = string.Format("{0} {1} IDli faturaya erişilemedi", "RejectIncoming", invoiceReject.Id);
                            Tools.logError(logger, msg, UserId);
                            
                            return DataOperation.DataError;
                        }

                        int envelope_sysenv_id = EFaturaContext.allinvoicesview
                                                               .Where(t => t.dbid == invoiceReject.Id &&
                                                                           t.envstatus == (int)EnvelopeOperations.EnvelopeDelivered)
                                                               .Select(t => t.envelope_sysenv_id)
                                                               .FirstOrDefault() ?? 0;

                        DateTime? envelopeProcessDate = EFaturaContext.envelope
                                                                      .Where(t => t.dbid == envelope_sysenv_id)
                                                                      .Select(t => t.insert_datetime)
                                                                      .FirstOrDefault();

                        if (!envelopeProcessDate.HasValue)
                        {
                            dbTransaction.Rollback();//hatalı varsa tümünü geri al.
                            EFRegistration.SuspendExecutionStrategy = false;

                            // The invoice number, not the dbid, is logged here because the row has
                            // already been found.
                            string msg = string.Format("{0} {1} faturanın sistem yanıtı bulunmuyor", "RejectIncoming", existingDataClass.faturano);
                            Tools.logError(logger, msg, UserId);

                            return DataOperation.DataError;
                        }

                        if (envelopeProcessDate.HasValue && envelopeProcessDate.Value < limitDate)
                        {
                            dbTransaction.Rollback();//hatalı varsa tümünü geri al.
                            EFRegistration.SuspendExecutionStrategy = false;
                            
                            string msg = string.Format("{0} {1} faturanın sistem yanıt tarihi 8 gün öncesine ait", "RejectIncoming", existingDataClass.faturano);
                            Tools.logError(logger, msg, UserId);

                            return DataOperation.DataError;
                        }

                        if (existingDataClass != null)
                        {
                            // The reason comes from the request entry, so each invoice in the
                            // batch can be rejected for a different cause.
                            existingDataClass.status = (int)GIBIncominglInvoiceStatus.RejectedWaitingSend;
                            existingDataClass.reason = invoiceReject.RejectReason;
                            existingDataClass.certkey = certificationkey;
                            existingDataClass.pin = pin;
                            existingDataClass.processed = -99;
                            existingDataClass.update_datetime = dtNow;
                            existingDataClass.update_user = this.UserId;
                            existingDataClass.response_type = (int)InvoiceResponseType.Reject;
                            existingDataClass.response_datetime = dtNow;
                            existingDataClass.response_userid = this.UserId;
                        }
                    }

                    EFaturaContext.SaveChanges();
                    dbTransaction.Commit();
                }

                EFRegistration.SuspendExecutionStrategy = false;

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                // Two log entries are written: a fixed message naming the method, then the
                // exception itself.
                string msg = string.Format("{0} içinde hataalındı", "RejectIncoming");
                Tools.logError(logger, msg, UserId);
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Records return requests for incoming commercial invoices and adds one invoice_returns
        /// row per returned line. No transaction is opened. An id whose invoice row is not in the
        /// required state is skipped, while a missing or out-of-window envelope returns DataError.
        /// SaveChanges runs only after the loop, so such a return saves nothing from this call.
        /// </summary>
        public DataOperation ReturnIncoming(List<InvoiceReturnListEntity> invoiceReturns, string certificationkey, string pin)
        {
            DateTime dtNow = DateTime.Now;

            int invoiceResponseDayLimit = TimeDimension.ResponseDayLimit;
            DateTime limitDate = DateTime.Now.Date.AddDays(-1 * invoiceResponseDayLimit);

            if (invoiceReturns.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                foreach (var invoiceReturn in invoiceReturns)
                {
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceReturn.Id &&
                                                                                t.cust_supp == (int)InvoceProcessType.IN &&
                                                                                t.senario_id == (int)InvoiceScenario.Commercial &&
                                                                                t.active_flag == 1 &&
                                                                                t.processed == 0 &&
                                                                                t.status == (int)GIBIncominglInvoiceStatus.IncomingAvailable);
                    // The envelope checks run even when the invoice lookup found nothing. An id
                    // with no matching invoice still needs a delivered envelope within the window,
                    // or the whole call fails.
                    int envelope_sysenv_id = EFaturaContext.allinvoicesview
                                                           .Where(t => t.dbid == invoiceReturn.Id &&
                                                                       t.envstatus == (int)EnvelopeOperations.EnvelopeDelivered)
                                                           .Select(t => t.envelope_sysenv_id)
                                                           .FirstOrDefault() ?? 0;

                    DateTime? envelopeProcessDate = EFaturaContext.envelope
                                                                  .Where(t => t.dbid == envelope_sysenv_id)
                                                                  .Select(t => t.insert_datetime)
                                                                  .FirstOrDefault();

                    if (!envelopeProcessDate.HasValue)
                    {
                        EFRegistration.SuspendExecutionStrategy = false;
                        return DataOperation.DataError;
                    }

                    if (envelopeProcessDate.HasValue && envelopeProcessDate.Value < limitDate)
                    {
                        EFRegistration.SuspendExecutionStrategy = false;
                        return DataOperation.DataError;
                    }

                    if (existingDataClass != null)
                    {
                        existingDataClass.status = (int)GIBIncominglInvoiceStatus.ReturnedWaitingSend;
                        existingDataClass.reason = invoiceReturn.InoviceReturnReason;
                        existingDataClass.certkey = certificationkey;
                        existingDataClass.pin = pin;
                        existingDataClass.processed = -99;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                        existingDataClass.response_type = (int)InvoiceResponseType.WantForReturn;
                        existingDataClass.response_datetime = dtNow;
                        existingDataClass.response_userid = this.UserId;

                        // Each detail becomes an invoice_returns row whose dbid is the detail's Id
                        // and whose seq is its ItemIndex. These rows are added only for invoices
                        // that matched, and are saved together with the status change.
                        foreach (var invoiceRetunDetail in invoiceReturn.InvoiceReturnDetails)
                        {
                            invoice_returns existingInvoiceReturn = new invoice_returns()
                            {
                                dbid = invoiceRetunDetail.Id,
                                returnreason = invoiceRetunDetail.ItemReturnReason,
                                returnamount = invoiceRetunDetail.ItemAmount,
                                returnquantity = invoiceRetunDetail.ItemQuantity,
                                seq = invoiceRetunDetail.ItemIndex,
                                active_flag = 1,
                                insert_datetime = dtNow,
                                insert_user = this.UserId
                            };
                            EFaturaContext.Set<invoice_returns>().Add(existingInvoiceReturn);
                        }
                    }
                }

                // One save stores all status changes and return lines, so an error here stores
                // none of them.
                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Puts incoming commercial invoices back into AcceptedWaitingSend or RejectedWaitingSend
        /// according to the response_type already stored on the row, inside a transaction. Rows
        /// that don't match, have no Accept or Reject response, or whose envelope is outside the
        /// window are skipped without failing the batch.
        /// </summary>
        public DataOperation RetryResponse(List<int> invoiceIds)
        {
            DateTime dtNow = DateTime.Now;

            int invoiceResponseDayLimit = TimeDimension.ResponseDayLimit;
            DateTime limitDate = DateTime.Now.Date.AddDays(-1 * invoiceResponseDayLimit);

            if (invoiceIds.Count == 0)
            {
                return DataOperation.DataError;
            }

            try
            {
                EFRegistration.SuspendExecutionStrategy = true;

                using (DbContextTransaction dbTransaction = EFaturaContext.Database.BeginTransaction())
                {
                    foreach (var invoiceId in invoiceIds)
                    {
                        // Same row filter as the response methods: only rows still in
                        // IncomingAvailable with processed 0 that already carry an Accept or
                        // Reject response_type are retried.
                        var existingDataClass = EFaturaContext.effe_invoices
                                                              .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                    t.cust_supp == (int)InvoceProcessType.IN &&
                                                                                    t.senario_id == (int)InvoiceScenario.Commercial &&
                                                                                    t.active_flag == 1 &&
                                                                                    t.processed == 0 &&
                                                                                    t.status == (int)GIBIncominglInvoiceStatus.IncomingAvailable);
                        if (existingDataClass != null &&
                            (existingDataClass.response_type == (int)InvoiceResponseType.Accept ||
                             existingDataClass.response_type == (int)InvoiceResponseType.Reject))
                        {
                            // The window here uses envelope_sysenv_insert_datetime from the view
                            // instead of the envelope table. It compares with >=, so an envelope
                            // inserted exactly at limitDate still qualifies.
                            var allInvoicesViewData = EFaturaContext.allinvoicesview.SingleOrDefault(t=>t.dbid == existingDataClass.dbid);
                            if(allInvoicesViewData.envelope_sysenv_insert_datetime != null &&
                               allInvoicesViewData.envelope_sysenv_insert_datetime >= limitDate)
                            {
                                // Example: response_type Accept gives AcceptedWaitingSend and
                                // Reject gives RejectedWaitingSend. processed -99 then keeps the
                                // row out of further response calls.
                                existingDataClass.status = existingDataClass.response_type == (int)InvoiceResponseType.Accept ? (int)GIBIncominglInvoiceStatus.AcceptedWaitingSend : (int)GIBIncominglInvoiceStatus.RejectedWaitingSend;
                                existingDataClass.processed = -99;
                            }
                        }
                    }

                    EFaturaContext.SaveChanges();
                    dbTransaction.Commit();
                }

                EFRegistration.SuspendExecutionStrategy = false;

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Stores accounting references on incoming invoices in IncomingReceived,
        /// AcceptedWaitingSend or RejectedWaitingSend; other rows are skipped. There is no
        /// empty-list check, so an empty list saves nothing and still returns Confirmed.
        /// </summary>
        public DataOperation AccountIncoming(List<InvoiceAccountListEntity> invoiceAccounts)
        {
            DateTime dtNow = DateTime.Now;

            try
            {
                foreach (var invoiceAccount in invoiceAccounts)
                {
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceAccount.Id &&
                                                                                t.cust_supp == (int)InvoceProcessType.IN &&
                                                                                t.active_flag == 1 &&
                                                                                (t.status == (int)GIBIncominglInvoiceStatus.IncomingReceived ||
                                                                                 t.status == (int)GIBIncominglInvoiceStatus.AcceptedWaitingSend ||
                                                                                 t.status == (int)GIBIncominglInvoiceStatus.RejectedWaitingSend));
                    if (existingDataClass != null)
                    {
                        // A null reference is stored as an empty string, so passing null clears an
                        // earlier reference instead of leaving it.
                        existingDataClass.accountrefno = invoiceAccount.accountreference ?? string.Empty;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }
                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Sets archive_flag on the given invoices unless they are in a state still being worked
        /// on. No direction or active_flag filter is applied, so incoming and outgoing rows, active
        /// or deleted, can be archived. Ids that fail the filter are skipped.
        /// </summary>
        public DataOperation ArchiveInvoices(List<int> invoiceIds)
        {
            DateTime dtNow = DateTime.Now;

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    // The filter excludes the six outgoing statuses listed, the incoming
                    // IncomingAvailable status, and commercial invoices in AcceptedWaitingSend or
                    // RejectedWaitingSend while processed is still 0. Each (not commercial or
                    // other status or processed != 0) group is false only when all three hold. So
                    // a commercial AcceptedWaitingSend row with processed -99 can be archived, and
                    // the same row with processed 0 cannot.
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                ((t.status != (int)GIBOutgoingInvoiceStatus.Send &&
                                                                                  t.status != (int)GIBOutgoingInvoiceStatus.SendingQue &&
                                                                                  t.status != (int)GIBOutgoingInvoiceStatus.WaitingSendSuitable &&
                                                                                  t.status != (int)GIBOutgoingInvoiceStatus.WaitingReceiveMoreSuitable &&
                                                                                  t.status != (int)GIBOutgoingInvoiceStatus.WaitingApprove &&
                                                                                  t.status != (int)GIBOutgoingInvoiceStatus.WaitingReceiveMoreSuitableSended) &&
                                                                                  t.status != (int)GIBIncominglInvoiceStatus.IncomingAvailable &&
                                                                                 (t.senario_id != (int)InvoiceScenario.Commercial || 
                                                                                  t.status != (int)GIBIncominglInvoiceStatus.AcceptedWaitingSend ||
                                                                                  t.processed != 0) &&
                                                                                 (t.senario_id != (int)InvoiceScenario.Commercial || 
                                                                                  t.status != (int)GIBIncominglInvoiceStatus.RejectedWaitingSend ||
                                                                                  t.processed != 0)));
                    if (existingDataClass != null)
                    {
                        existingDataClass.archive_flag = 1;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }
                EFaturaContext.SaveChanges();
                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Cancels active outgoing invoices by setting active_flag 0, processed 1 and
        /// cancel_datetime. Ids that don't meet the status rules are skipped, and the call still
        /// returns Confirmed.
        /// </summary>
        public DataOperation CancelOutgoing(List<int> invoiceIds)
        {
            DateTime dtNow = DateTime.Now;

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    // Three groups qualify. Rows with earchive_flag null or 0 can be cancelled
                    // from the eight listed statuses; rows with a non-null earchive_flag from
                    // WaitingSendSuitable; and any row from ResponseError,
                    // WaitingApproveSuitableSended or ResponseUnSuccesfull. Example: an e-archive
                    // row with flag 1 in WaitingToSend matches none of them and stays active.
                    var existingDataClass = EFaturaContext.effe_invoices
                                                          .SingleOrDefault(t => t.dbid == invoiceId &&
                                                                                t.cust_supp == (int)InvoceProcessType.OUT && 
                                                                                t.active_flag == 1 &&
                                                                                (((t.earchive_flag == null || t.earchive_flag == 0) && 
                                                                                  (t.status == (int)GIBOutgoingInvoiceStatus.WaitingToConfirm ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.WaitingToSend ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.Send ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.WaitingSendSuitable ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.ResponseError ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.UnknownOrNetyok ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.Rejected ||
                                                                                   t.status == (int)GIBOutgoingInvoiceStatus.ResponseSuccesfull)) ||
                                                                                 (t.earchive_flag != null && 
                                                                                  t.status == (int)GIBOutgoingInvoiceStatus.WaitingSendSuitable) || 
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.ResponseError ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.WaitingApproveSuitableSended ||
                                                                                 t.status == (int)GIBOutgoingInvoiceStatus.ResponseUnSuccesfull));
                    if (existingDataClass != null)
                    {
                        // Cancelling deactivates the row, which removes it from the active-only
                        // lookups in this class, including the duplicate checks of Add and
                        // AddMultiple. The same UUID or number can then be submitted again.
                        existingDataClass.active_flag = 0;
                        // cancel_datetime reads the clock again instead of using dtNow, so it can
                        // differ slightly from update_datetime.
                        existingDataClass.cancel_datetime = DateTime.Now;
                        existingDataClass.processed = 1;
                        existingDataClass.update_datetime = dtNow;
                        existingDataClass.update_user = this.UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return DataOperation.DataError;
            }
        }

        /// <summary>
        /// Applies one workflow step to each given invoice. Only two action values change anything,
        /// and each requires an incoming invoice in the matching workflow state. Other actions and
        /// non-matching rows are skipped, and the call still saves and returns Confirmed.
        /// </summary>
        public WorkFlowOperation DoWorkFlow(List<int> invoiceIds, int workFlowAction, Dictionary<string, object> parameters)
        {
            DateTime dtNow = DateTime.Now;

            try
            {
                foreach (var invoiceId in invoiceIds)
                {
                    var existingDataClass = EFaturaContext.effe_invoices.SingleOrDefault(t => t.dbid == invoiceId);
                    // Ids with no row are skipped.
                    if (existingDataClass != null)
                    {
                        switch (workFlowAction)
                        {
                            case (int)WorkFlowParamValidationType.ValidateIncomingInvoice:
                                // Validation moves an incoming invoice from New to Responsed. It
                                // must run before AccountIncomingInvoice, which only accepts
                                // Responsed; an invoice in New sent straight to accounting is left
                                // unchanged.
                                if (existingDataClass.cust_supp == (int)InvoceProcessType.IN &&
                                    existingDataClass.workflow_status == (int)IncomingInvoiceWorkflowStatus.New)
                                {
                                    existingDataClass.workflow_status = (int)IncomingInvoiceWorkflowStatus.Responsed;
                                    existingDataClass.processed = 1;
                                    existingDataClass.update_datetime = dtNow;
                                    existingDataClass.update_user = this.UserId;
                                }
                                break;

                            case (int)WorkFlowParamValidationType.AccountIncomingInvoice:
                                if (existingDataClass.cust_supp == (int)InvoceProcessType.IN &&
                                    existingDataClass.workflow_status == (int)IncomingInvoiceWorkflowStatus.Responsed)
                                {
                                    existingDataClass.archive_flag = 1;
                                    // An empty or null accountrefno gets the placeholder text
                                    // "yapıldı", so rows accounted here never end with an empty
                                    // reference. An existing reference is kept.
                                    existingDataClass.accountrefno = string.IsNullOrEmpty(existingDataClass.accountrefno) ? "yapıldı" : existingDataClass.accountrefno;
                                    // Accounting also archives the row and ends at Accounted, a
                                    // state that neither case matches again.
                                    existingDataClass.workflow_status = (int)IncomingInvoiceWorkflowStatus.Accounted;
                                    existingDataClass.processed = 1;
                                    existingDataClass.update_datetime = dtNow;
                                    existingDataClass.update_user = this.UserId;
                                }
                                break;
                        }
                    }
                }
                // A single save covers all workflow changes for the list.
                EFaturaContext.SaveChanges();
                return WorkFlowOperation.Confirmed;
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
                return WorkFlowOperation.DataError;
            }
        }

        /// <summary>
        /// Builds the InvoiceEntity for one row. It looks up the last updating user, the responding
        /// user, the company, the supplier, and the newest sender envelope with its status text. It
        /// also parses the stored XML for the address and records a read through InvoiceRead, so it
        /// writes to the database. company_id, cust_sup_id, tarih, senario_id and update_datetime
        /// must be non-null, since .Value is read on each.
        /// </summary>
        protected override InvoiceEntity DataToEntity(elbelia.data.Context.effe_invoices dataClass)
        {
            // The last updating user supplies LastUpdatingUser. A null response_userid is looked
            // up as 0, and the second lookup is used only when response_userid is set.
            var consumer = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            var responsedUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == (dataClass.response_userid ?? 0));

            var company = EFaturaContext.company.Find(dataClass.company_id);
            var supplier = EFaturaContext.suppliers.Find(dataClass.cust_sup_id);

            // Joins invoice-to-envelope links with envelopes and keeps only SENDERENVELOPE ones
            // for this invoice. It takes the most recently inserted, so an invoice with several
            // such envelopes shows the newest.
            var envelopeData = EFaturaContext.invoiceenvelope
                                             .Join(
                                                   EFaturaContext.envelope,
                                                   ie => ie.envelope_id,
                                                   e => e.dbid,
                                                   (ie, e) => new { ie, e }
                                             )
                                             .Where(h => h.ie.invoice_id == dataClass.dbid &&
                                                    h.e.envelopetype == "SENDERENVELOPE")
                                             .Select(h => h.e)
                                             .OrderByDescending(t => t.insert_datetime)
                                             .FirstOrDefault();

            gibstatuscodes gibStatusCodeData = null;
            if (envelopeData != null)
            {
                // Status text is found by the envelope's envstatus as key. With no envelope, the
                // envelope fields below fall back to 0 and empty strings.
                gibStatusCodeData = EFaturaContext.gibstatuscodes.Find(envelopeData.envstatus);
            }

            // xmlinvoice is stored as bytes and decoded as UTF-8 before being parsed into the UBL
            // invoice type. The address below is read from the customer party's postal address in
            // it.
            var invoiceUbl = InvoiceType.DeserializeF(Encoding.UTF8.GetString(dataClass.xmlinvoice));

            // Marking the read here means every mapping, including those from GetEntity, adds an
            // invoicesread row and saves the context.
            InvoiceRead(dataClass);

            // Address joins street, building number, building name, postal zone and region with
            // single spaces. A missing part formats as empty text and only the outer spaces are
            // trimmed, so street S and region R alone give S, four spaces, R. senario_id 1 is
            // labelled "Temel" and any other value "Ticari"; GelenSatis is labelled "Satış" and
            // any other type "İade".
            return new InvoiceEntity()
            {
                Id = dataClass.dbid,
                InvoiceID = dataClass.faturano,
                InvoiceUUID = dataClass.uuid,
                DirectionId = dataClass.cust_supp,
                Direction = ((InvoceProcessType)dataClass.cust_supp).ToDescription(),
                CompanyId = dataClass.company_id.Value,
                CompanyName = company == null ? "" : company.name,
                CompanyTaxNumber = company == null ? "" : company.vergi_no,
                CompanyAlias = dataClass.company_alias,
                SupplierId = dataClass.cust_sup_id.Value,
                SupplierName = supplier == null ? "" : supplier.name,
                SupplierTaxNumber = supplier == null ? "" : supplier.vergi_no,
                SupplierAlias = dataClass.supplier_alias,
                Address = (string.Format("{0} {1} {2} {3} {4}",
                                         invoiceUbl.AccountingCustomerParty.Party.PostalAddress.StreetName == null ? null : invoiceUbl.AccountingCustomerParty.Party.PostalAddress.StreetName.Value,
                                         invoiceUbl.AccountingCustomerParty.Party.PostalAddress.BuildingNumber == null ? null : invoiceUbl.AccountingCustomerParty.Party.PostalAddress.BuildingNumber.Value,
                                         invoiceUbl.AccountingCustomerParty.Party.PostalAddress.BuildingName == null ? null : invoiceUbl.AccountingCustomerParty.Party.PostalAddress.BuildingName.Value,
                                         invoiceUbl.AccountingCustomerParty.Party.PostalAddress.PostalZone == null ? null : invoiceUbl.AccountingCustomerParty.Party.PostalAddress.PostalZone.Value,
                                         invoiceUbl.AccountingCustomerParty.Party.PostalAddress.Region == null ? null : invoiceUbl.AccountingCustomerParty.Party.PostalAddress.Region.Value
                                        )).Trim(),
                InvoiceAmount = (double)dataClass.tutar,
                CurrencyCode = dataClass.currencycode,
                ExchangeRate = dataClass.exchangerate,
                InvoiceDate = dataClass.tarih.Value,
                InvoiceStatusId = dataClass.status,
                InvoiceStatus = ((GIBOutgoingInvoiceStatus)dataClass.status).ToDescription(),
                ErpReference = dataClass.erpinvref,
                DespatchReference = dataClass.despatchref,
                DespatchDate = dataClass.despatchdate,
                InvoiceScenarioId = dataClass.senario_id.Value,
                InvoiceScenario = dataClass.senario_id.Value == 1 ? "Temel" : "Ticari",
                InvoiceSource = dataClass.invsource,
                GIBInvoiceTypeId = Tools.IsItNumber(dataClass.gib_invoice_type, null),
                GIBInvoiceType = Tools.IsItNumber(dataClass.gib_invoice_type, null) == (int)GIBInvoiceType.GelenSatis ? "Satış" : "İade",
                EnvelopeId = envelopeData == null ? 0 : envelopeData.dbid,
                EnvelopeUUID = envelopeData == null ? "" : envelopeData.envelopeuuid,
                EnvelopeStatusId = envelopeData == null ? 0 : envelopeData.envstatus,
                EnvelopeStatus = gibStatusCodeData == null ? "" : gibStatusCodeData.desc,
                InvoiceXml = dataClass.xmlinvoice,
                AccountingReference = dataClass.accountrefno,
                WorkflowStatusId = dataClass.workflow_status ?? 0,
                WorkflowStatus = dataClass.workflow_status == null ? "" : ((IncomingInvoiceWorkflowStatus)dataClass.workflow_status).ToDescription(),
                IsActive = dataClass.active_flag == 1,
                IsArchive = dataClass.archive_flag == 1,
                LastUpdatingUser = consumer == null ? "" : consumer.title ?? "",
                LastUpdatingDatetime = dataClass.update_datetime.Value,
                UserResponseId = dataClass.response_type,
                UserResponse = dataClass.response_type == null ? "" : ((InvoiceResponseType)dataClass.response_type).ToDescription(),
                UserResponseDate = dataClass.response_datetime,
                UserResponseUser = dataClass.response_userid == null ? "" : responsedUser.title,
                IsEArchiveInvoice = dataClass.earchive_flag == 1
            };
        }

        /// <summary>
        /// Records that the current user read the invoice. Each call past the guard adds an
        /// invoicesread row and appends the user id to useridsread unless it is already there. The
        /// guard skips null rows, unsaved rows with dbid 0, and a UserId that is not positive;
        /// Updated is returned in that case too, and DataError only when saving fails.
        /// </summary>
        public elbelia.common.Enums.DataOperation InvoiceRead(elbelia.data.Context.effe_invoices dataClass)
        {
            if (dataClass != null && dataClass.dbid > 0 && UserId > 0)
            {
                try
                {
                    DateTime dtNow = DateTime.Now;

                    invoicesread invRead = new invoicesread();
                    invRead.invoiceid = dataClass.dbid;
                    invRead.userid = this.UserId;
                    invRead.insert_datetime = dtNow;

                    EFaturaContext.invoicesread.Add(invRead);

                    // Wrapping the id in commas makes the Contains test exact. With useridsread
                    // ",15,", user 5 looks for ",5,", which is absent, so the string becomes
                    // ",15,,5,"; a second read by user 5 finds ",5," and appends nothing.
                    var userId = "," + UserId.ToString() + ",";
                    if (dataClass.useridsread == null || !dataClass.useridsread.Contains(userId))
                    {
                        dataClass.useridsread += userId;
                    }

                    // This SaveChanges also writes any other pending change in the shared context,
                    // for example one made before DataToEntity was called.
                    EFaturaContext.SaveChanges();

                    return DataOperation.Updated;
                }
                catch (Exception x)
                {
                    Tools.logError(logger, x, UserId);
                    return DataOperation.DataError;
                }
            }
            return DataOperation.Updated;
        }

        /// <summary>
        /// Proposes the next invoice number for a company and date from the active serial rows of
        /// that date's year. It returns null when no serial fits or the query fails. The number is
        /// the serial prefix, the year, and a nine-digit zero-padded counter; nothing is reserved
        /// or saved here.
        /// </summary>
        public string GenerateNewInvoiceNumberCandidate(int companyid, DateTime invoicedate)
        {
            string invoiceNumberCandidate = null;

            try
            {
                // Series with a last invoice date come first, newest first. Series never used sort
                // as DateTime.MinValue and so come last, with ties broken by seri.
                var invoice_serials = EFaturaContext.invoice_serial.Where(t => t.active_flag == 1 && 
                                                                               t.company_id == companyid &&
                                                                               t.year == invoicedate.Year)
                                                                   .OrderByDescending(t => t.lastinvoicedate == null ? DateTime.MinValue : t.lastinvoicedate)
                                                                   .ThenBy(t => t.seri)
                                                                   .ToList();

                foreach (var invoice_serial in invoice_serials)
                {
                    // A never-used series starts at 1: serial "ABC" for year Y gives "ABC", then
                    // Y, then "000000001". It is reached only when no dated series exists or every
                    // dated one was skipped because its last invoice is later than the requested
                    // day.
                    if (invoice_serial.lastinvoicedate == null)
                    {
                        invoiceNumberCandidate = invoice_serial.seri + invoicedate.Year.ToString() + "1".ToString().PadLeft(9, '0');
                        break;
                    }
                    else
                    if (invoice_serial.lastinvoicedate < invoicedate.Date.AddDays(1))
                    {
                        // A dated series qualifies when its last invoice falls on or before the
                        // requested day, since the bound is the next midnight. Its counter is
                        // lastserial + 1, so 41 becomes "000000042".
                        invoiceNumberCandidate = invoice_serial.seri +
                                                 invoicedate.Year.ToString() +
                                                 (invoice_serial.lastserial == null ? (int?)null : (invoice_serial.lastserial + 1).Value).ToString().PadLeft(9, '0');
                        break;
                    }
                }
            }
            catch (Exception x)
            {
                Tools.logError(logger, x, UserId);
            }

            return invoiceNumberCandidate;
        }

        /// <summary>
        /// A single NLog logger for the class, shared by all instances and passed to every
        /// Tools.logError call here.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
