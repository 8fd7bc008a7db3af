/*
 * Reads, inserts and updates company rows through EFaturaContext and maps them to CustomerEntity.
 * Add and Update first check for duplicates, either by name or by tax number paired with either
 * alias. They then work inside a database transaction, with
 * EFRegistration.SuspendExecutionStrategy set for its duration. There they write the company row,
 * find or create a users row by login name, link it to the "POWERUSERROLE" role through a
 * usersroles row, and store that user's dbid on the company. DataToEntity joins the company with
 * its last updating user, its contact user, its earliest active gibefaturauser registration and
 * its country, county and city descriptions.
 */
using System;
using System.Data.Entity;
using System.Linq;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;

namespace elbelia.data.Repository.Company
{
    public class CustomerRepository : BaseRepositoryWithEntity<company, CustomerEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public CustomerRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// SingleOrDefault returns null when no row has this dbid and throws if more than one does.
        /// </summary>
        public CustomerEntity GetEntity(int id)
        {
            var dataClass = EFaturaContext.company.SingleOrDefault(t=> t.dbid == id);

            if (dataClass == null) return null;
            return DataToEntity(dataClass);
        }
        /// <summary>
        /// A tax number can match several companies; the query has no ordering, so which match is
        /// returned is not fixed.
        /// </summary>
        public CustomerEntity GetEntity(string vkn)
        {
            var dataClass = EFaturaContext.company.FirstOrDefault(t => t.vergi_no == vkn);

            if (dataClass == null) return null;
            return DataToEntity(dataClass);
        }

        public DataOperation Add(CustomerEntity newEntityClass)
        {
            // One timestamp is shared by every date column this call writes, so the company, user
            // and role rows all carry the same time.
            DateTime nowDate = DateTime.Now;

            // Because && binds tighter than ||, a row counts as a duplicate if it matches on name
            // alone, on tax number plus receiver alias, or on tax number plus sender alias.
            // Example: the new entity has name "A", tax 123 and receiver alias "x". An existing
            // row named "B" with tax 123 and gibalias "x" is a duplicate. A row with tax 123 and
            // neither alias equal is not.
            var dataClass = EFaturaContext.company.Where(t => t.name == newEntityClass.CompanyName
                                                              || t.vergi_no == newEntityClass.TaxNumber &&
                                                              t.gibalias == newEntityClass.GIBReceiverAlias
                                                              || t.vergi_no == newEntityClass.TaxNumber &&
                                                              t.gibaliasgb == newEntityClass.GIBSenderAlias).FirstOrDefault();
            if (dataClass == null)
            {
                // The flag stays true for the whole transaction. The finally block below clears it
                // again on commit, on a caught exception and on the early return.
                EFRegistration.SuspendExecutionStrategy = true;
                try
                {


                    // The variable named context is the transaction, while all queries and saves
                    // still go through EFaturaContext. Any exception jumps out of this using block
                    // before Commit, so the transaction is disposed uncommitted and its writes are
                    // rolled back.
                    using (var context = EFaturaContext.Database.BeginTransaction())
                    {
                        // GIBAcccountType arrives as a description string and is turned back into
                        // the GIBAccountType enum, then stored as its integer value. seal_id,
                        // gibstatus and processed start at 0, code repeats the tax number, and
                        // start_date and end_date both equal nowDate.
                        dataClass = new company
                        {
                            gibaccounttype = newEntityClass.GIBAcccountType.FromEnumDescription<GIBAccountType>().GetIntValue(),
                            name = newEntityClass.CompanyName,
                            vergi_dairesi = newEntityClass.TaxOffice,
                            vergi_no = newEntityClass.TaxNumber,
                            seal_id = 0,
                            electronic = (short) (newEntityClass.IsElectronic ? 1 : 0),
                            gibalias = newEntityClass.GIBReceiverAlias,
                            gibaliasgb = newEntityClass.GIBSenderAlias,
                            gibschedule = newEntityClass.InvoiceSendingSchedule,
                            insert_datetime = nowDate,
                            insert_user = UserId,
                            update_datetime = nowDate,
                            update_user = UserId,
                            active_flag = (short)(newEntityClass.IsActive ? 1 : 0),
                            gibstatus = 0,
                            start_date = nowDate,
                            end_date = nowDate,
                            code = newEntityClass.TaxNumber,
                            citycode = newEntityClass.CityCode,
                            countycode = newEntityClass.CountyCode,
                            countrycode = newEntityClass.CountryCode,
                            address = newEntityClass.Address,
                            mersisno = newEntityClass.MersisNumber,
                            tsicilno = newEntityClass.TsicilNumber,
                            isletmemerkezino = newEntityClass.IsletmerMerkeziNumber,
                            companyxslt = newEntityClass.CompanyXslt,
                            processed = 0,
                            esigntype = newEntityClass.ESignatureTypeId
                        };


                        EFaturaContext.company.Add(dataClass);
                        // This save comes first because the user and role rows below read
                        // dataClass.dbid, which is only filled in once the company is inserted.
                        EFaturaContext.SaveChanges();

                        // An existing login name is reused as it is. In that case the entity's
                        // contact name, email, phone and password are not written; only a role
                        // link is added.
                        var dataClassUser = EFaturaContext.users.Where(t => t.name == newEntityClass.UserLoginName).FirstOrDefault();
                        if (dataClassUser == null)
                        {
                            dataClassUser = new users();

                            dataClassUser.title = newEntityClass.ContactName;
                            dataClassUser.name = newEntityClass.UserLoginName;
                            dataClassUser.email = newEntityClass.ContactEmail;
                            dataClassUser.incinvemail_flag = 1;
                            dataClassUser.telefon = newEntityClass.ContactPhone;
                            dataClassUser.password = Security.sha256(newEntityClass.UserPassword);
                            dataClassUser.pass_changed = 1;
                            // A newly created user belongs to the company inserted just above.
                            dataClassUser.company_id = dataClass.dbid;
                            dataClassUser.insert_datetime = nowDate;
                            dataClassUser.insert_user = UserId;
                            dataClassUser.update_datetime = nowDate;
                            dataClassUser.update_user = UserId;
                            dataClassUser.start_date = nowDate;
                            dataClassUser.end_date = nowDate;
                            dataClassUser.active_flag = 1;

                            EFaturaContext.users.Add(dataClassUser);
                            // Saved before the role link is built, so that dataClassUser.dbid
                            // holds the new user's key.
                            EFaturaContext.SaveChanges();

                            // Single throws if no role, or more than one role, is named
                            // POWERUSERROLE. The catch below logs the error, and the uncommitted
                            // company and user rows are rolled back.
                            var role = EFaturaContext.roles.Single(t=> t.name == "POWERUSERROLE");
                            var userRole = new usersroles()
                            {
                                user_id = dataClassUser.dbid,
                                role_id = role.dbid,
                                company_id = dataClass.dbid,
                                insert_datetime = nowDate,
                                insert_user = UserId,
                                update_datetime = nowDate,
                                update_user = UserId,
                                active_flag = 1
                            };
                            EFaturaContext.usersroles.Add(userRole);
                            EFaturaContext.SaveChanges();
                        }
                        else
                        {
                            // For an existing user, a new role link to this company is always
                            // added, without looking for an earlier link.
                            var role = EFaturaContext.roles.Single(t => t.name == "POWERUSERROLE");
                            var userRole = new usersroles()
                            {
                                user_id = dataClassUser.dbid,
                                role_id =role.dbid,
                                company_id = dataClass.dbid,
                                insert_datetime = nowDate,
                                insert_user = UserId,
                                update_datetime = nowDate,
                                update_user = UserId,
                                active_flag = 1
                            };
                            EFaturaContext.usersroles.Add(userRole);
                            EFaturaContext.SaveChanges();
                        }
                        // The company points to its contact user, which only exists at this point.
                        // Commit then makes the company, user and role rows permanent together.
                        dataClass.user_id = dataClassUser.dbid;
                        EFaturaContext.SaveChanges();

                        context.Commit();

                        return DataOperation.Add;
                    }
                }
                catch (Exception ex)
                {
                    // Tools.logError records the exception with the acting UserId, and the caller
                    // gets Error instead of an exception.
                    Tools.logError(logger, ex, UserId);
                    return DataOperation.Error;
                }
                finally
                {
                    EFRegistration.SuspendExecutionStrategy = false;
                }
            }
            else
            {
                // Nothing is written when a matching company already exists.
                return DataOperation.Duplicated;
            }
        }
        /// <summary>
        /// Update returns NotFound when no company has the entity's Id. Otherwise it runs the same
        /// duplicate rule as Add against every other row, then rewrites the row and its contact
        /// user inside a transaction.
        /// </summary>
        public DataOperation Update(CustomerEntity updatedEntityClass)
        {
            DateTime nowDate = DateTime.Now;
            var dataClass = EFaturaContext.company.SingleOrDefault(t=>t.dbid == updatedEntityClass.Id);
            if (dataClass == null)
                return DataOperation.NotFound;
            else
            {
                // The dbid != Id filter leaves the row being updated out of the duplicate check.
                // Select picks only dbid, so FirstOrDefault yields 0, the int default, when no
                // other row matches.
                var id = EFaturaContext.company.Where(t => t.dbid != updatedEntityClass.Id && (t.name == updatedEntityClass.CompanyName
                                                              || t.vergi_no == updatedEntityClass.TaxNumber &&
                                                              t.gibalias == updatedEntityClass.GIBReceiverAlias
                                                              || t.vergi_no == updatedEntityClass.TaxNumber &&
                                                              t.gibaliasgb ==
                                                              updatedEntityClass.GIBSenderAlias)).Select(t => t.dbid).FirstOrDefault();

                // Any other matching row with a positive dbid makes the update a duplicate, and
                // nothing is written.
                if (id > 0)
                {
                    if (id != updatedEntityClass.Id)
                        return DataOperation.Duplicated;
                }

                    // The flag guards the transaction below, and the finally block resets it on
                    // every way out of the try.
                    EFRegistration.SuspendExecutionStrategy = true;
                try
                {
                    using (var context = EFaturaContext.Database.BeginTransaction())
                    {
                        // updateDataClass is the entity tracked since the lookup above, so
                        // assigning its properties is enough for SaveChanges to write them.
                        var updateDataClass = dataClass;

                        // Columns not assigned here keep their stored values. These include
                        // active_flag, insert_datetime, insert_user, gibstatus and processed, so
                        // the entity's IsActive does not change the row through Update.
                        updateDataClass.gibaccounttype= updatedEntityClass.GIBAcccountType.FromEnumDescription<GIBAccountType>().GetIntValue();
                        updateDataClass.name = updatedEntityClass.CompanyName;
                        updateDataClass.vergi_dairesi = updatedEntityClass.TaxOffice;
                        updateDataClass.vergi_no = updatedEntityClass.TaxNumber;
                        updateDataClass.seal_id = 0;
                        updateDataClass.electronic = (short)(updatedEntityClass.IsElectronic ? 1 : 0);
                        updateDataClass.gibschedule = updatedEntityClass.InvoiceSendingSchedule;
                        // update_datetime takes a fresh DateTime.Now rather than nowDate, so it
                        // can differ slightly from start_date and end_date. Those two are reset to
                        // nowDate on every update.
                        updateDataClass.update_datetime = DateTime.Now;
                        updateDataClass.update_user = UserId;
                        updateDataClass.start_date = nowDate;
                        updateDataClass.end_date = nowDate;
                        updateDataClass.code = updatedEntityClass.TaxNumber;

                        updateDataClass.gibalias = updatedEntityClass.GIBReceiverAlias;
                        updateDataClass.gibaliasgb = updatedEntityClass.GIBSenderAlias;
                        updateDataClass.citycode = updatedEntityClass.CityCode;
                        updateDataClass.countycode = updatedEntityClass.CountyCode;
                        updateDataClass.countrycode = updatedEntityClass.CountryCode;
                        updateDataClass.address = updatedEntityClass.Address;
                        updateDataClass.mersisno = updatedEntityClass.MersisNumber;
                        updateDataClass.tsicilno = updatedEntityClass.TsicilNumber;
                        updateDataClass.isletmemerkezino = updatedEntityClass.IsletmerMerkeziNumber;
                        updateDataClass.companyxslt = updatedEntityClass.CompanyXslt;
                        updateDataClass.esigntype = updatedEntityClass.ESignatureTypeId;
                        
                        // The contact user is resolved by login name, as in Add. A new login gets
                        // a new user row and a POWERUSERROLE link, built exactly as in Add.
                        var userDataClass = EFaturaContext.users.Where(t => t.name == updatedEntityClass.UserLoginName).FirstOrDefault();
                        if (userDataClass == null)
                        {
                            userDataClass = new users();

                            userDataClass.title = updatedEntityClass.ContactName;
                            userDataClass.name = updatedEntityClass.UserLoginName;
                            userDataClass.email = updatedEntityClass.ContactEmail;
                            userDataClass.incinvemail_flag = 1;
                            userDataClass.telefon = updatedEntityClass.ContactPhone;
                            userDataClass.password = Security.sha256(updatedEntityClass.UserPassword);
                            userDataClass.pass_changed = 1;
                            userDataClass.company_id = updateDataClass.dbid;
                            userDataClass.insert_datetime = nowDate;
                            userDataClass.insert_user = UserId;
                            userDataClass.update_datetime = nowDate;
                            userDataClass.update_user = UserId;
                            userDataClass.start_date = nowDate;
                            userDataClass.end_date = nowDate;
                            userDataClass.active_flag = 1;

                            EFaturaContext.users.Add(userDataClass);
                            // Saved before the role link, so that userDataClass.dbid is filled in.
                            EFaturaContext.SaveChanges();
                            var role = EFaturaContext.roles.Single(t => t.name == "POWERUSERROLE");
                            var userRole = new usersroles()
                            {
                                user_id = userDataClass.dbid,
                                role_id = role.dbid,
                                company_id = updateDataClass.dbid,
                                insert_datetime = nowDate,
                                insert_user = UserId,
                                update_datetime = nowDate,
                                update_user = UserId,
                                active_flag = 1
                            };
                            EFaturaContext.usersroles.Add(userRole);
                            EFaturaContext.SaveChanges();
                        }
                        else
                        {
                            // The role is looked up before checking for a link. A missing or
                            // repeated POWERUSERROLE therefore fails the whole update even when no
                            // new link is needed.
                            var role = EFaturaContext.roles.Single(t => t.name == "POWERUSERROLE");
                            // A link is added only when this user has none for this company. An
                            // existing link is left as it is, whatever its role or active_flag.
                            var userRole = EFaturaContext.usersroles.Where(t=>t.user_id == userDataClass.dbid && t.company_id == updatedEntityClass.Id).FirstOrDefault();
                            if (userRole == null)
                            {
                                userRole = new usersroles()
                                {
                                    user_id = userDataClass.dbid,
                                    role_id = role.dbid,
                                    company_id = updateDataClass.dbid,
                                    insert_datetime = nowDate,
                                    insert_user = UserId,
                                    update_datetime = nowDate,
                                    update_user = UserId,
                                    active_flag = 1
                                };
                                EFaturaContext.usersroles.Add(userRole);
                                EFaturaContext.SaveChanges();
                            }
                        }
                        // The company now points to the resolved user. The previous contact user
                        // and its role link are kept.
                        updateDataClass.user_id = userDataClass.dbid;
                        EFaturaContext.SaveChanges();

                        context.Commit();
                        return DataOperation.Update;
                    }
                }
                catch (Exception ex)
                {
                    Tools.logError(logger, ex, UserId);
                    // The uncommitted transaction is rolled back when disposed, so a failed update
                    // leaves the row and its links unchanged in the database.
                    return DataOperation.Error;
                }
                finally
                {
                    EFRegistration.SuspendExecutionStrategy = false;
                }
            }
        }


        /// <summary>
        /// Runs five extra queries per company, so mapping many rows costs five lookups each.
        /// </summary>
        protected override CustomerEntity DataToEntity(company dataClass)
        {
            // The last updating user is the users row whose dbid equals update_user; its name, or
            // "" when missing, fills LastUpdatingUser.
            users user = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);

            // Among the active gibefaturauser rows for this tax number, the earliest registertime
            // becomes GIBRegistrationDate, which is null when none exist.
            var gibEFaturaUser =  EFaturaContext.gibefaturauser.Where(t => t.identifier == dataClass.vergi_no && t.active_flag == 1).OrderBy(t => t.registertime).FirstOrDefault();
            // The contact fields come from the company's user_id, but only if that user is active.
            // Otherwise ContactName, ContactEmail, ContactPhone and UserLoginName all become "".
            var userData = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.user_id && t.active_flag == 1);

            // Each code is resolved to its desc column, and a code with no matching row maps to
            // "".
            var countryCode = EFaturaContext.countrycode.Where(t => t.code == dataClass.countrycode).FirstOrDefault();
            var countyCode = EFaturaContext.countycode.Where(t => t.code == dataClass.countycode).FirstOrDefault();
            var cityCode = EFaturaContext.citycode.Where(t => t.code == dataClass.citycode).FirstOrDefault();

            // gibaccounttype and gibstatus are cast to their enums and turned into description
            // strings, the reverse of the FromEnumDescription step used when writing.
            // update_datetime must be non-null here, since .Value throws otherwise.
            CustomerEntity entity = new CustomerEntity
            {

                Id = dataClass.dbid,
                GIBAcccountType = ((GIBAccountType)dataClass.gibaccounttype).ToDescription(),
                CompanyName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                IsElectronic = dataClass.electronic == 1,
                IsActive = dataClass.active_flag == 1,

                InvoiceSendingSchedule = dataClass.gibschedule,
                GIBStatusId = dataClass.gibstatus,
                GIBStatusDesc = ((GIBAccountStatus)dataClass.gibstatus).ToDescription(),
                GIBSenderAlias = dataClass.gibaliasgb,
                GIBReceiverAlias = dataClass.gibalias,
                GIBRegistrationDate = gibEFaturaUser?.registertime,

                KEPAddress= dataClass.KEP_email,
                CityCode = dataClass.citycode,
                City = cityCode == null ? "" : cityCode.desc,

                CountyCode = dataClass.countycode,
                County = countyCode == null ? "" : countyCode.desc,

                CountryCode = dataClass.countrycode,
                Country = countryCode == null ? "" : countryCode.desc,

                Address = dataClass.address,
                MersisNumber = dataClass.mersisno,
                TsicilNumber = dataClass.tsicilno,
                IsletmerMerkeziNumber = dataClass.isletmemerkezino,

                ESignatureTypeId = dataClass.esigntype,
                XmlProcessAccount = dataClass.xmlprocessaccount,
                XmlCancelAccount = dataClass.xmlcancelaccount,

                CompanyXslt = dataClass.companyxslt,
                DefaultCertificate = dataClass.certkey,
                DefaultPin = dataClass.pin,

                LastUpdatingUser = user == null ? "" : user.name ?? "",
                LastUpdatingDatetime = dataClass.update_datetime.Value,

                ContactName = userData == null ? "" : userData.title,
                ContactEmail = userData == null ? "" : userData.email,
                ContactPhone = userData == null ? "" : userData.telefon,
                UserLoginName = userData == null ? "" : userData.name
            };

            return entity;
        }
    }
}
