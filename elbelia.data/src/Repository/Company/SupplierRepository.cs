/*
 * Reads and writes a company's supplier records, mapping between the suppliers table and
 * SupplierEntity. Lookups go either by row id or by owning company plus tax number. Add and Update
 * first query for a conflicting supplier in the same company and report the expected outcomes as
 * DataOperation values. Delete and Undelete only flip active_flag, so no row is removed here.
 * DataToEntity enriches each row with data from the users, GIB user, location code and company
 * tables, which costs several extra queries per supplier.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using NLog;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.entity.Company;
using elbelia.data.Context;

namespace elbelia.data.Repository.Company
{
    public class SupplierRepository : BaseRepositoryWithEntity<suppliers, SupplierEntity>
    {
        /// <summary>
        /// Shared NLog logger, used when saving a new supplier fails.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public SupplierRepository(int userId)
        {
            UserId = userId;
        }

        public SupplierEntity GetEntity(int id)
        {
            var company = EFaturaContext.suppliers.SingleOrDefault(t => t.dbid == id);

            if (company == null) return null;
            return DataToEntity(company);
        }

        /// <summary>
        /// Several rows may share a company and tax number. Sorting on active_flag descending puts
        /// an active row (1) ahead of an inactive one (0), so the active record is returned when
        /// both exist.
        /// </summary>
        public SupplierEntity GetEntity(int companyId, string supplierTexNumber)
        {
            var company = EFaturaContext.suppliers
                .Where(t => t.company_id == companyId && t.vergi_no == supplierTexNumber)
                .OrderByDescending(t => t.active_flag)
                .FirstOrDefault();

            if (company == null) return null;

            return DataToEntity(company);
        }

        public DataOperation Add(SupplierEntity newEntityClass)
        {
            var date = DateTime.Now;

            // A supplier counts as existing when the same company already has this tax number with
            // either the same receiver alias or the same sender alias. active_flag is not checked,
            // so a logically deleted match also blocks the insert.
            var existingItemCheck = EFaturaContext.suppliers.Where(t =>
                t.company_id == newEntityClass.CompanyId &&
                ((t.vergi_no == newEntityClass.TaxNumber &&
                  t.gibalias == newEntityClass.GIBReceiverAlias) ||
                 (t.vergi_no == newEntityClass.TaxNumber &&
                  t.gibaliasgb == newEntityClass.GIBSenderAlias))
            ).FirstOrDefault();

            if (existingItemCheck != null)
            {
                return DataOperation.EntityAlreadyExists;
            }
            else
            {
                // Only building and saving the row is guarded. A failure there is logged with the
                // user id and reported as Failed rather than thrown.
                try
                {
                    // The new row stamps the insert, update, start and end dates with the same
                    // moment and records the current UserId as both inserting and updating user.
                    // The approver and scenario ids are fixed, and code repeats the tax number.
                    var newUser = new suppliers
                    {
                        company_id = newEntityClass.CompanyId,
                        name = newEntityClass.SupplierName,
                        vergi_dairesi = newEntityClass.TaxOffice,
                        vergi_no = newEntityClass.TaxNumber,
                        approver_id = 0, //Sabit 0
                        invoice_scenairo_id = 0, //Sabit 0
                        electronic = (short) (newEntityClass.IsElectronic ? 1 : 0),
                        gibalias = newEntityClass.GIBReceiverAlias,
                        gibaliasgb = newEntityClass.GIBSenderAlias,

                        code = newEntityClass.TaxNumber, //code = tckn or Cari Kodu
                        citycode = newEntityClass.CityCode,
                        countycode = newEntityClass.CountyCode,
                        countrycode = newEntityClass.CountryCode,
                        adres = newEntityClass.Address,
                        mersisno = newEntityClass.MersisNumber,
                        tsicilno = newEntityClass.TsicilNumber,
                        isletmemerkezino = newEntityClass.IsletmerMerkeziNumber,

                        active_flag = newEntityClass.IsActive ? 1 : 0,
                        insert_datetime = date,
                        insert_user = UserId,
                        update_datetime = date,
                        update_user = UserId,
                        start_date = date,
                        end_date = date
                    };

                    EFaturaContext.suppliers.Add(newUser);
                    EFaturaContext.SaveChanges();
                    return DataOperation.ItemCreatedSuccessfully;
                }
                catch (Exception exp)
                {
                    Tools.logError(logger, exp, UserId);
                    return DataOperation.Failed;
                }
            }
        }

        /// <summary>
        /// Returns AnyItemToProcessNotFound when the id is unknown and EntityAlreadyExists when
        /// another row of the same company clashes. Only the name, tax, alias, location and
        /// registry fields and the update stamp change; company_id, active_flag and the insert
        /// fields stay as stored.
        /// </summary>
        public DataOperation Update(SupplierEntity updatedEntityClass)
        {
            var updatedItem = EFaturaContext.suppliers.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);
            if (updatedItem == null) return DataOperation.AnyItemToProcessNotFound;

            // Unlike Add, a matching name alone is enough for a clash here. Selecting dbid makes
            // FirstOrDefault yield 0 when nothing matches, and the > 0 test below relies on that.
            var existingItemCheck = EFaturaContext.suppliers.Where(t =>
                    t.dbid != updatedEntityClass.Id &&
                    t.company_id == updatedEntityClass.CompanyId &&
                    (
                        t.name == updatedEntityClass.SupplierName ||
                        (t.vergi_no == updatedEntityClass.TaxNumber &&
                         t.gibalias == updatedEntityClass.GIBReceiverAlias) ||
                        (t.vergi_no == updatedEntityClass.TaxNumber &&
                         t.gibaliasgb == updatedEntityClass.GIBSenderAlias)
                    )
                )
                .Select(t => t.dbid)
                .FirstOrDefault();

            if (existingItemCheck > 0 && existingItemCheck != updatedEntityClass.Id)
            {
                return DataOperation.EntityAlreadyExists;
            }

            updatedItem.name = updatedEntityClass.SupplierName;
            updatedItem.vergi_dairesi = updatedEntityClass.TaxOffice;
            updatedItem.vergi_no = updatedEntityClass.TaxNumber;
            updatedItem.electronic = (short) (updatedEntityClass.IsElectronic ? 1 : 0);

            updatedItem.code = updatedEntityClass.TaxNumber; //code = tckn or Cari Kodu
            updatedItem.gibalias = updatedEntityClass.GIBReceiverAlias;
            updatedItem.gibaliasgb = updatedEntityClass.GIBSenderAlias;

            updatedItem.citycode = updatedEntityClass.CityCode;
            updatedItem.countycode = updatedEntityClass.CountyCode;
            updatedItem.countrycode = updatedEntityClass.CountryCode;
            updatedItem.adres = updatedEntityClass.Address;
            updatedItem.mersisno = updatedEntityClass.MersisNumber;
            updatedItem.tsicilno = updatedEntityClass.TsicilNumber;
            updatedItem.isletmemerkezino = updatedEntityClass.IsletmerMerkeziNumber;

            updatedItem.update_datetime = DateTime.Now;
            updatedItem.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.ItemUpdatedSuccessfully;
        }

        /// <summary>
        /// Performs a logical delete: the row stays, active_flag is set to 0 and the update stamp
        /// is refreshed. Undelete restores it by setting the flag back to 1.
        /// </summary>
        public DataOperation Delete(int supplierId)
        {
            var date = DateTime.Now;

            var item = EFaturaContext.suppliers.SingleOrDefault(t => t.dbid == supplierId);
            if (item == null) return DataOperation.AnyItemToProcessNotFound;

            item.active_flag = 0;
            item.update_datetime = date;
            item.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.RecordHasDeletedLogicaly;
        }

        public DataOperation Undelete(int supplierId)
        {
            var date = DateTime.Now;

            var item = EFaturaContext.suppliers.SingleOrDefault(t => t.dbid == supplierId);
            if (item == null) return DataOperation.AnyItemToProcessNotFound;

            item.active_flag = 1;
            item.update_datetime = date;
            item.update_user = UserId;

            EFaturaContext.SaveChanges();
            return DataOperation.RecordHasRecovered;
        }

        protected override SupplierEntity DataToEntity(suppliers dataClass)
        {
            // Each call issues separate queries for the updating user, the GIB user, the three
            // location codes and the owning company, so mapping a list costs several round trips
            // per row.
            var updatingUser = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);

            // Among the active GIB user rows whose identifier equals the tax number, the one with
            // the earliest registertime supplies GIBRegistrationDate. If there is none, the date
            // stays null.
            var relatedGibUser = EFaturaContext.gibefaturauser
                .Where(t => t.identifier == dataClass.vergi_no && t.active_flag == 1)
                .OrderBy(t => t.registertime)
                .FirstOrDefault();

            var country = EFaturaContext.countrycode.Where(t => t.code == dataClass.countrycode).FirstOrDefault();
            var county = EFaturaContext.countycode.Where(t => t.code == dataClass.countycode).FirstOrDefault();
            // A missing code row turns into an empty city, county or country name rather than
            // null.
            var city = EFaturaContext.citycode.Where(t => t.code == dataClass.citycode).FirstOrDefault();

            var relatedCompany = EFaturaContext.company
                .Where(t => t.dbid == dataClass.company_id)
                .FirstOrDefault();

            // update_datetime is read with .Value, so a row whose update_datetime is null throws
            // InvalidOperationException here; every write method in this class sets it. A missing
            // company yields CompanyId 0 and a null CompanyName.
            var newItem = new SupplierEntity
            {
                Id = dataClass.dbid,
                SupplierName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                IsElectronic = dataClass.electronic == 1 ? true : false,
                IsActive = dataClass.active_flag == 1 ? true : false,
                GIBSenderAlias = dataClass.gibaliasgb,
                GIBReceiverAlias = dataClass.gibalias,
                GIBRegistrationDate = relatedGibUser == null ? (DateTime?)null : relatedGibUser.registertime,

                KEPAddress = dataClass.KEP_email,
                CityCode = dataClass.citycode,
                City = city == null ? "" : city.desc,
                CountyCode = dataClass.countycode,
                County = county == null ? "" : county.desc,
                CountryCode = dataClass.countrycode,
                Country = country == null ? "" : country.desc,
                Address = dataClass.adres,
                MersisNumber = dataClass.mersisno,
                TsicilNumber = dataClass.tsicilno,
                IsletmerMerkeziNumber = dataClass.isletmemerkezino,

                LastUpdatingUser = updatingUser == null ? "" : updatingUser.name ?? "",
                LastUpdatingDatetime = dataClass.update_datetime.Value,
                CompanyId = relatedCompany == null ? 0 : relatedCompany.dbid,
                CompanyName = relatedCompany == null ? null : relatedCompany.name
            };
            return newItem;
        }
    }
}
