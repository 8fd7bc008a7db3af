/*
 * Reads and writes company rows through the shared EFaturaContext and turns them into
 * CompanyEntity objects, stamping each write with the UserId given to the constructor. Add and
 * Update refuse a row whose name, or tax number with either alias, is already taken, while Delete
 * and Undelete only flip active_flag. Six request methods build an account process or cancel XML
 * message for each selected company, store it as UTF-8 bytes on the row, move a status column and
 * reset a processed flag. The archive and e-archive requests need gibregistrationdate, which only
 * the activation request sets here.
 */
using elbelia.data.Context;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.entity.Company;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using elbelia.common.Ubltr.UserAccount21;
using elbelia.common.Consts;

namespace elbelia.data.Repository.Company
{
    /// <summary>
    /// Repository for the company table; EFaturaContext and UserId come from the generic base, and
    /// DataToEntity, overridden at the end, is the single place that shapes a row into a
    /// CompanyEntity.
    /// </summary>
    public class CompanyRepository : BaseRepositoryWithEntity<elbelia.data.Context.company, CompanyEntity>
    {
        /// <summary>
        /// One NLog logger for the class, shared by all instances; every catch block below passes
        /// it to Tools.logError together with UserId.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// UserId stays fixed for the lifetime of the instance, so every insert_user and
        /// update_user this repository writes carries the same user.
        /// </summary>
        public CompanyRepository(Int32 userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Lookup by primary id; SingleOrDefault gives null when nothing matches, which is returned
        /// without calling DataToEntity, and throws if more than one row has the id.
        /// </summary>
        public CompanyEntity GetEntity(Int32 id)
        {
            var company = EFaturaContext.company.SingleOrDefault(t => t.dbid == id);
            if (company == null)
            {
                return null;
            }

            return DataToEntity(company);
        }

        /// <summary>
        /// Exact string match on tax number, so spaces around vkn stop it from matching a value
        /// that Add stored trimmed. Add lets several rows share a vergi_no as long as names and
        /// both aliases differ, and FirstOrDefault without ordering does not fix which of them is
        /// returned.
        /// </summary>
        public CompanyEntity GetEntity(String vkn)
        {
            var company = EFaturaContext.company.FirstOrDefault(t => t.vergi_no == vkn);
            if (company == null)
            {
                return null;
            }

            return DataToEntity(company);
        }

        /// <summary>
        /// Inserts a company unless a conflicting row exists and reports the result as a
        /// DataOperation: Add on success, Unsucces on conflict, Error when building or saving the
        /// row throws. The duplicate query sits outside the try, so an exception there reaches the
        /// caller.
        /// </summary>
        public DataOperation Add(CompanyEntity newEntityClass)
        {
            // One timestamp taken up front makes insert, update, start and end dates of the new
            // row identical.
            var now = System.DateTime.Now;

            // A conflict is any row, active or not, with the same name, or with the same tax
            // number and the same receiver alias, or the same tax number and the same sender
            // alias. For example, a stored row with vergi_no 123 and gibalias A blocks a new row
            // with 123 and A under any name, while 123 with aliases B and C passes. The tax number
            // is compared as passed, before the Trim applied when storing it.
            var con = EFaturaContext.company.Where(t => t.name == newEntityClass.CompanyName || (t.vergi_no == newEntityClass.TaxNumber && t.gibalias == newEntityClass.GIBReceiverAlias) || (t.vergi_no == newEntityClass.TaxNumber && t.gibaliasgb == newEntityClass.GIBSenderAlias)).FirstOrDefault();            
            if (con == null)
            {
                try
                {
                    company newCompany = new company();
                    // The account type arrives as an enum description string; FromEnumDescription
                    // maps it back to GIBAccountType and GetIntValue stores its integer, the
                    // reverse of the ToDescription call in DataToEntity.
                    newCompany.gibaccounttype = newEntityClass.GIBAcccountType.FromEnumDescription<GIBAccountType>().GetIntValue();
                    newCompany.name = newEntityClass.CompanyName;
                    newCompany.vergi_dairesi = newEntityClass.TaxOffice;
                    // Trim throws on a null TaxNumber, which the catch turns into Error; code
                    // below is filled from the same TaxNumber without trimming.
                    newCompany.vergi_no = newEntityClass.TaxNumber.Trim();
                    // seal_id is written as 0 both here and in Update.
                    newCompany.seal_id = 0;
                    // Booleans are stored as 0 or 1 and read back in DataToEntity by comparing
                    // with 1.
                    newCompany.electronic = (short)(newEntityClass.IsElectronic ? 1 : 0);
                    newCompany.gibalias = newEntityClass.GIBReceiverAlias;
                    newCompany.gibaliasgb = newEntityClass.GIBSenderAlias;
                    newCompany.gibschedule = newEntityClass.InvoiceSendingSchedule;
                    newCompany.insert_datetime = now;
                    newCompany.insert_user = UserId;
                    newCompany.update_datetime = now;
                    newCompany.update_user = UserId;
                    newCompany.active_flag = newEntityClass.IsActive ? 1 : 0;
                    // A new row starts with gibstatus 0, one of the three values the activation
                    // request selects, so an active company added here can be queued for
                    // activation right away.
                    newCompany.gibstatus = 0;
                    newCompany.start_date = now;
                    newCompany.end_date = now;
                    newCompany.code = newEntityClass.TaxNumber;
                    newCompany.citycode = newEntityClass.CityCode;
                    newCompany.countycode = newEntityClass.CountyCode;
                    newCompany.countrycode = newEntityClass.CountryCode;
                    newCompany.address = newEntityClass.Address;
                    newCompany.mersisno = newEntityClass.MersisNumber;
                    newCompany.tsicilno = newEntityClass.TsicilNumber;
                    newCompany.isletmemerkezino = newEntityClass.IsletmerMerkeziNumber;
                    newCompany.companyxslt = newEntityClass.CompanyXslt;
                    newCompany.companyearchivexslt = newEntityClass.CompanyEArchiveXslt;
                    // Pin and certificate are copied as given, null included.
                    newCompany.pin = newEntityClass.DefaultPin != null ? newEntityClass.DefaultPin : null;
                    newCompany.certkey = newEntityClass.DefaultCertificate != null ? newEntityClass.DefaultCertificate : null;
                    newCompany.processed = 0;
                    newCompany.gibstatus = 0;
                    newCompany.esigntype = newEntityClass.ESignatureTypeId;

                    // Add only stages the row; SaveChanges issues the insert, and a database
                    // failure there also ends in the catch and yields Error.
                    EFaturaContext.company.Add(newCompany);
                    EFaturaContext.SaveChanges();

                    return DataOperation.Add;
                }
                catch (System.Exception ex)
                {
                    // The exception is logged with the acting user and swallowed, so callers only
                    // ever see Error.
                    Tools.logError(logger, ex, UserId);
                    return DataOperation.Error;
                }
            }
            else
            {
                // A conflicting row ends the call with Unsucces before anything is staged.
                return DataOperation.Unsucces;
            }
        }

        /// <summary>
        /// Overwrites an existing company from the entity and returns RecordNotFound, Unsucces on
        /// conflict, or Update. Unlike Add there is no try/catch here, so exceptions from the
        /// queries, Trim or SaveChanges reach the caller.
        /// </summary>
        public DataOperation Update(CompanyEntity updatedEntityClass)
        {
            var now = System.DateTime.Now;

            // The row is loaded as a tracked entity, so the assignments below are written back by
            // the one SaveChanges at the end.
            var item = EFaturaContext.company.SingleOrDefault(t => t.dbid == updatedEntityClass.Id);

            if (item == null)
            {
                return DataOperation.RecordNotFound;
            }

            // The record itself is left out of the query, so any matching id is another row.
            // FirstOrDefault returns 0 when nothing matches, which the check below treats as no
            // conflict.
            var con = EFaturaContext.company.Where(t => t.dbid != updatedEntityClass.Id && (t.name == updatedEntityClass.CompanyName || (t.vergi_no == updatedEntityClass.TaxNumber && t.gibalias == updatedEntityClass.GIBReceiverAlias) || (t.vergi_no == updatedEntityClass.TaxNumber && t.gibaliasgb == updatedEntityClass.GIBSenderAlias))).Select(t => t.dbid).FirstOrDefault();

            // Any positive id is another row holding the name or a tax number and alias pair; the
            // record then stays untouched and nothing is saved.
            if (con > 0 && con != updatedEntityClass.Id)
            {
                return DataOperation.Unsucces;
            }

            // Update rewrites the columns Add sets except gibstatus, processed, active_flag and
            // the insert fields, which keep their stored values; in this file active_flag changes
            // only through Delete and Undelete.
            item.gibaccounttype = updatedEntityClass.GIBAcccountType.FromEnumDescription<GIBAccountType>().GetIntValue();
            item.name = updatedEntityClass.CompanyName;
            item.vergi_dairesi = updatedEntityClass.TaxOffice;
            item.vergi_no = updatedEntityClass.TaxNumber.Trim();
            item.seal_id = 0;
            item.electronic = (short)(updatedEntityClass.IsElectronic ? 1 : 0);
            item.gibschedule = updatedEntityClass.InvoiceSendingSchedule;
            item.update_datetime = System.DateTime.Now;
            item.update_user = UserId;
            // start_date and end_date are both reset to the moment of this update on every save.
            item.start_date = now;
            item.end_date = now;
            item.code = updatedEntityClass.TaxNumber;
            item.gibalias = updatedEntityClass.GIBReceiverAlias;
            item.gibaliasgb = updatedEntityClass.GIBSenderAlias;
            item.citycode = updatedEntityClass.CityCode;
            item.countycode = updatedEntityClass.CountyCode;
            item.countrycode = updatedEntityClass.CountryCode;
            item.address = updatedEntityClass.Address;
            item.mersisno = updatedEntityClass.MersisNumber;
            item.tsicilno = updatedEntityClass.TsicilNumber;
            item.isletmemerkezino = updatedEntityClass.IsletmerMerkeziNumber;
            item.companyxslt = updatedEntityClass.CompanyXslt;
            item.companyearchivexslt = updatedEntityClass.CompanyEArchiveXslt;
            item.certkey = updatedEntityClass.DefaultCertificate != null ? updatedEntityClass.DefaultCertificate : null;
            item.pin = updatedEntityClass.DefaultPin != null ? updatedEntityClass.DefaultPin : null;
            item.esigntype = updatedEntityClass.ESignatureTypeId;

            EFaturaContext.SaveChanges();

            return DataOperation.Update;
        }

        /// <summary>
        /// Soft delete: the row stays and only active_flag drops to 0 with a new update stamp, so
        /// GetEntity still returns it with IsActive false. All six request methods select only rows
        /// with active_flag 1, so a deleted company is skipped by them. The current value is not
        /// checked, so repeating the call rewrites the stamp and still returns Delete.
        /// </summary>
        public DataOperation Delete(Int32 companyId)
        {
            var now = System.DateTime.Now;
            var item = EFaturaContext.company.SingleOrDefault(t => t.dbid == companyId);

            if (item == null)
            {
                return DataOperation.RecordNotFound;
            }

            item.active_flag = 0;
            item.update_datetime = now;
            item.update_user = UserId;

            EFaturaContext.SaveChanges();

            return DataOperation.Delete;
        }

        /// <summary>
        /// Reverses Delete by setting active_flag back to 1; like Delete it ignores the current
        /// value and also succeeds on a row that was never deleted.
        /// </summary>
        public DataOperation Undelete(Int32 companyId)
        {
            var now = System.DateTime.Now;
            var item = EFaturaContext.company.SingleOrDefault(t => t.dbid == companyId);

            if (item == null)
            {
                return DataOperation.RecordNotFound;
            }

            item.active_flag = 1;
            item.update_datetime = now;
            item.update_user = UserId;

            EFaturaContext.SaveChanges();

            return DataOperation.Undelete;
        }

        /// <summary>
        /// Queues an account process message for each listed company that is active and whose
        /// gibstatus is 1070, 0 or 60; ids matching no such row are skipped silently. An empty list
        /// returns RecordNotFound before any query, and a null list throws before the try. All
        /// matched rows go out in one SaveChanges, so an exception on any company means none is
        /// saved and Error is returned; otherwise the result is XmlProcessAccountSend even when
        /// nothing matched.
        /// </summary>
        public DataOperation SendActivationRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            // One timestamp serves the CreationDateTime of every message and all stored dates in
            // the batch.
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    // After this method a selected row holds gibstatus 10, which this filter
                    // excludes, so a second call leaves the row alone until its status is changed
                    // elsewhere.
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && (t.gibstatus == 1070 || t.gibstatus == 0 || t.gibstatus == 60)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        // Split on a single space never returns an empty array, so indexing the
                        // last element is always in range; the given name is the text before the
                        // last element, so a name with a trailing space keeps the whole name as
                        // the given name and an empty family name.
                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        // The application area names Integrator.Identifier as the sender with an
                        // empty receiver and signature, and CreationDateTime is local time to the
                        // second with no zone offset. The data area holds two user accounts for
                        // the same tax number that differ only in role and alias.
                        var xmlSerialized = new ProcessUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new ProcessUserAccountDataAreaType()
                            {
                                Process = new ProcessType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        // Given and family names are filled only when vergi_no is
                                        // 11 characters long, otherwise both are null. With
                                        // yetkilikisi "X Y Z" the split gives X, Y and Z; the
                                        // family name is Z and the given name is the first 5 - 1 =
                                        // 4 characters, "X Y " with its trailing space. A null
                                        // vergi_no throws here and the whole batch ends in Error.
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Substring(0, yetkilikisi.Length - yetkilikisiSplitted[yetkilikisiSplitted.Length - 1].Length) : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        UserRole = new UserRoleType[]
                                        {
                                            new UserRoleType()
                                            {
                                                // The GB entry carries gibaliasgb, the column Add
                                                // fills from GIBSenderAlias.
                                                RoleCode = "GB",
                                                RoleName = new TextType1(){Value = "Gönderici Birim" }
                                            }
                                        },
                                        AuthorizedWorkScope = new WorkScopeType[] 
                                        { 
                                            new WorkScopeType() 
                                            { 
                                                WorkScopeCode = new CodeType1(){Value = company.gibaliasgb}, 
                                                WorkScopeName="Gönderici Birim Etiketi" 
                                            } 
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = company.gibaccounttype.ToString() } } }
                                    },
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Substring(0, yetkilikisi.Length - yetkilikisiSplitted[yetkilikisiSplitted.Length - 1].Length) : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        UserRole = new UserRoleType[]
                                        {
                                            new UserRoleType()
                                            {
                                                // The PK entry carries gibalias, the column Add
                                                // fills from GIBReceiverAlias.
                                                RoleCode = "PK",
                                                RoleName = new TextType1(){Value = "Posta Kutusu" }
                                            }
                                        },
                                        AuthorizedWorkScope = new WorkScopeType[] 
                                        { 
                                            new WorkScopeType() 
                                            { 
                                                // Both entries send gibaccounttype unchanged as the
                                                // user option code, so a stored 2 becomes "2"; the
                                                // archive requests add 10 and the e-archive requests
                                                // add 20 to the same column.
                                                WorkScopeCode = new CodeType1(){Value = company.gibalias}, 
                                                WorkScopeName="Posta Kutusu Birimi Etiketi" 
                                            } 
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = company.gibaccounttype.ToString() } } }
                                    }
                                }
                            }
                        };

                        // The four prefixes are registered with their namespace URIs so the
                        // serializer writes them by these names; every request method registers
                        // the same set.
                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        // The string is turned into bytes with UTF-8, the encoding also passed to
                        // the serializer, so non-ASCII characters such as those in the role names
                        // are stored as multi-byte sequences.
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // Storing the new process message clears any earlier cancel message and
                        // cancel date, sets the gibregistrationdate the archive and e-archive
                        // requests depend on, moves gibstatus to 10, clears lasterrormsg and
                        // resets processed to 0, the value Add also starts with.
                        company.xmlprocessaccount = Encoding.UTF8.GetBytes(xL);
                        company.gibregistrationdate = now;
                        company.gibcanceldate = null;
                        company.xmlcancelaccount = null;
                        company.gibstatus = 10;
                        company.lasterrormsg = null;
                        company.processed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }
                
                EFaturaContext.SaveChanges();

                return DataOperation.XmlProcessAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Cancel counterpart of the activation request: it picks active rows whose gibstatus is
        /// 70, 1000 or 1060, builds a CancelUserAccountType with the same two role entries and
        /// stores it in xmlcancelaccount. The empty-list, skipped-id, single-save and Error rules
        /// are the same as for activation, and success returns XmlCancelAccountSend.
        /// </summary>
        public DataOperation SendDeactivationRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    // This set does not overlap the activation filter, and neither set holds 10 or
                    // 1010, the values the two requests write, so a row is in at most one of the
                    // two queues and leaves both once queued.
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && (t.gibstatus == 70 || t.gibstatus == 1000 || t.gibstatus == 1060)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        var xmlSerialized = new CancelUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new CancelUserAccountDataAreaType()
                            {
                                Cancel = new CancelType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        // Here the given name is built with Replace instead of
                                        // Substring, so every occurrence of the last word is
                                        // removed: "X Y Z" gives "X Y " as before, but "Z Y Z"
                                        // gives " Y ". A trailing space makes the last word empty,
                                        // and Replace then throws ArgumentException, ending the
                                        // batch in Error.
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        UserRole = new UserRoleType[]
                                        {
                                            new UserRoleType()
                                            {
                                                RoleCode = "GB",
                                                RoleName = new TextType1(){Value = "Gönderici Birim" }
                                            }
                                        },
                                        AuthorizedWorkScope = new WorkScopeType[] 
                                        { 
                                            new WorkScopeType() 
                                            { 
                                                WorkScopeCode = new CodeType1(){Value = company.gibaliasgb}, 
                                                WorkScopeName="Gönderici Birim Etiketi" 
                                            } 
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = company.gibaccounttype.ToString() } } }
                                    },
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        UserRole = new UserRoleType[]
                                        {
                                            new UserRoleType()
                                            {
                                                RoleCode = "PK",
                                                RoleName = new TextType1(){Value = "Posta Kutusu" }
                                            }
                                        },
                                        AuthorizedWorkScope = new WorkScopeType[] 
                                        { 
                                            new WorkScopeType() 
                                            { 
                                                WorkScopeCode = new CodeType1(){Value = company.gibalias}, 
                                                WorkScopeName="Posta Kutusu Birimi Etiketi" 
                                            } 
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = company.gibaccounttype.ToString() } } }
                                    }
                                }
                            }
                        };

                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // Only the cancel side is written: xmlcancelaccount and gibcanceldate get
                        // new values, gibstatus becomes 1010, lasterrormsg is cleared and
                        // processed reset to 0, while the process message and gibregistrationdate
                        // stay on the row.
                        company.xmlcancelaccount = Encoding.UTF8.GetBytes(xL);
                        company.gibcanceldate = now;
                        company.gibstatus = 1010;
                        company.lasterrormsg = null;
                        company.processed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.XmlCancelAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Queues an archive process message for each listed company that is active, has
        /// gibregistrationdate set and whose archivestatus is 1070, 0 or 60. Only archive columns
        /// are written, leaving gibstatus and the account messages as they are; the rules for empty
        /// lists, skipped ids, the single save and Error match the activation request, and success
        /// returns XmlArchiveProcessAccountSend.
        /// </summary>
        public DataOperation SendArchiveProcessRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    // In this file gibregistrationdate is written only by the activation request
                    // and is not cleared by deactivation, so a company qualifies once it has been
                    // queued for activation at least once.
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && t.gibregistrationdate != null && (t.archivestatus == 1070 || t.archivestatus == 0 || t.archivestatus == 60)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        // Unlike the account messages this one holds a single user account with no
                        // role, work scope or alias.
                        var xmlSerialized = new ProcessUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new ProcessUserAccountDataAreaType()
                            {
                                Process = new ProcessType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        // The option code is the account type plus 10, so a stored
                                        // gibaccounttype of 2 is sent as "12". Names use the same
                                        // Replace as the account cancel request, with the same
                                        // results for repeated words and trailing spaces.
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 10).ToString() } } }
                                    }
                                }
                            }
                        };

                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // Archive columns follow the account pattern: new process message and
                        // date, cleared cancel message and date, archivestatus 10, cleared archive
                        // error and archiveprocessed reset to 0.
                        company.archivexmlprocessaccount = Encoding.UTF8.GetBytes(xL);
                        company.archivegibprocessdate = now;
                        company.archivegibcanceldate = null;
                        company.archivexmlcancelaccount = null;
                        company.archivestatus = 10;
                        company.archivelasterrormsg = null;
                        company.archiveprocessed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.XmlArchiveProcessAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Cancel counterpart of the archive process request: active rows with gibregistrationdate
        /// whose archivestatus is 70, 1000 or 1060 get a single-account CancelUserAccountType with
        /// the same plus-10 option code; success returns XmlArchiveCancelAccountSend.
        /// </summary>
        public DataOperation SendArchiveCancelRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && t.gibregistrationdate != null && (t.archivestatus == 70 || t.archivestatus == 1000 || t.archivestatus == 1060)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        var xmlSerialized = new CancelUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new CancelUserAccountDataAreaType()
                            {
                                Cancel = new CancelType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 10).ToString() } } }
                                    }
                                }
                            }
                        };

                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // The archive process message and date stay; only the cancel message and
                        // date, archivestatus 1010, the cleared error and archiveprocessed change.
                        company.archivexmlcancelaccount = Encoding.UTF8.GetBytes(xL);
                        company.archivegibcanceldate = now;
                        company.archivestatus = 1010;
                        company.archivelasterrormsg = null;
                        company.archiveprocessed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.XmlArchiveCancelAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// E-archive variant of the process request, working on earchivestatus and the earchive
        /// columns with the same 1070, 0 or 60 filter and the gibregistrationdate requirement;
        /// success returns XmlEArchiveProcessAccountSend.
        /// </summary>
        public DataOperation SendEArchiveProcessRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && t.gibregistrationdate != null && (t.earchivestatus == 1070 || t.earchivestatus == 0 || t.earchivestatus == 60)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        // The data area holds two user accounts built from exactly the same
                        // values, with no roles or aliases, so both entries are identical.
                        var xmlSerialized = new ProcessUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new ProcessUserAccountDataAreaType()
                            {
                                Process = new ProcessType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        // The option code is the account type plus 20, so a
                                        // gibaccounttype of 2 becomes "22", distinct from the "12"
                                        // of the archive requests.
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 20).ToString() } } }
                                    },
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 20).ToString() } } }
                                    }
                                }
                            }
                        };

                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // Same column pattern as the archive request on the earchive fields: new
                        // message and date, cleared cancel data and error, earchivestatus 10 and
                        // earchiveprocessed 0.
                        company.earchivexmlprocessaccount = Encoding.UTF8.GetBytes(xL);
                        company.earchivegibprocessdate = now;
                        company.earchivegibcanceldate = null;
                        company.earchivexmlcancelaccount = null;
                        company.earchivestatus = 10;
                        company.earchivelasterrormsg = null;
                        company.earchiveprocessed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.XmlEArchiveProcessAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Cancel counterpart for e-archive: it filters on earchivestatus 70, 1000 or 1060, sends
        /// the two identical plus-20 entries inside a CancelUserAccountType and moves the row to
        /// 1010; success returns XmlEArchiveCancelAccountSend.
        /// </summary>
        public DataOperation SendEArchiveCancelRequestForAccounts(List<Int32> accountIds, String certificationkey, String pin)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                foreach (var accountId in accountIds)
                {
                    var company = EFaturaContext.company.Where(t => t.dbid == accountId && t.active_flag == 1 && t.gibregistrationdate != null && (t.earchivestatus == 70 || t.earchivestatus == 1000 || t.earchivestatus == 1060)).FirstOrDefault();
                    if (company != null)
                    {
                        var yetkilikisi = company.yetkilikisi;
                        if (String.IsNullOrEmpty(yetkilikisi))
                            yetkilikisi = company.name;

                        var yetkilikisiSplitted = yetkilikisi.Split(' ');

                        var xmlSerialized = new CancelUserAccountType()
                        {
                            ApplicationArea = new ApplicationAreaType()
                            {
                                Sender = new SenderType()
                                {
                                    LogicalID = new IdentifierType1() { Value = Integrator.Identifier }
                                },
                                Receiver = new ReceiverType[] { new ReceiverType() },
                                CreationDateTime = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                                Signature = new SignatureType()
                            },
                            DataArea = new CancelUserAccountDataAreaType()
                            {
                                Cancel = new CancelType(),
                                UserAccount = new UserAccountType[]
                                {
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 20).ToString() } } }
                                    },
                                    new UserAccountType()
                                    {
                                        UserID = new IdentifierType2() { Value = company.vergi_no },
                                        PersonName = new PersonNameType()
                                        {
                                            FormattedName = new FormattedNameType() { Value = company.name },
                                            GivenName = new NameType1[] { new NameType1() { Value = company.vergi_no.Length == 11 ? yetkilikisi.Replace(yetkilikisiSplitted[yetkilikisiSplitted.Length - 1], "") : null } },
                                            MiddleName = new MiddleNameType(),
                                            FamilyName = new FamilyNameType[] { new FamilyNameType() { Value = company.vergi_no.Length == 11 ? yetkilikisiSplitted[yetkilikisiSplitted.Length - 1] : null } }
                                        },
                                        AccountConfiguration = new AccountConfigurationType() { UserOptionCode = new CodeType1[] { new CodeType1() { Value = (company.gibaccounttype + 20).ToString() } } }
                                    }
                                }
                            }
                        };

                        var ns = new XmlSerializerNamespaces();
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("oa", "http://www.openapplications.org/oagis/9");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        var xL = "";
                        xL = Tools.XmlSerialize(xmlSerialized, ns, Encoding.UTF8, false);

                        // Only the cancel-side e-archive columns change; the earlier e-archive
                        // process message and date stay.
                        company.earchivexmlcancelaccount = Encoding.UTF8.GetBytes(xL);
                        company.earchivegibcanceldate = now;
                        company.earchivestatus = 1010;
                        company.earchivelasterrormsg = null;
                        company.earchiveprocessed = 0;
                        company.update_datetime = now;
                        company.update_user = UserId;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.XmlEArchiveCancelAccountSend;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Writes activeflag to every user that has a role row linked to one of the given
        /// companies. The value is stored as given with no range check, and a user linked to
        /// several companies changes even when only one of them is listed. No company row and no
        /// update stamp is touched; an empty list returns RecordNotFound.
        /// </summary>
        public DataOperation UpdateActiveFlagOfUsersForAccounts(List<Int32> accountIds, Int32 activeflag)
        {
            var now = System.DateTime.Now;

            if (accountIds.Count == 0)
                return DataOperation.RecordNotFound;

            try
            {
                // company_id > 0 drops role rows without a company, a null comparing as false,
                // before the cast, and Contains becomes an IN list in the query. Duplicate user
                // ids from several roles are harmless because they only feed the next Contains.
                var users = EFaturaContext.usersroles.Where(t => t.company_id > 0 && accountIds.Contains((Int32)t.company_id)).Select(t => t.user_id).ToList();

                // With no linked user the loop is skipped, yet SaveChanges still runs and the
                // method reports UpdateActiveFlagOfUsers.
                if (users.Count > 0)
                {
                    foreach (var user in EFaturaContext.users.Where(t => users.Contains(t.dbid)).ToList())
                    {
                        user.active_flag = activeflag;
                    }
                }

                EFaturaContext.SaveChanges();

                return DataOperation.UpdateActiveFlagOfUsers;
            }
            catch (System.Exception ex)
            {
                Tools.logError(logger, ex, UserId);
                return DataOperation.Error;
            }
        }

        /// <summary>
        /// Besides the row itself this runs seven more queries, the updating user, three
        /// registration lookups and three code tables, so a GetEntity call costs eight queries in
        /// all.
        /// </summary>
        protected override CompanyEntity DataToEntity(company dataClass)
        {
            var updator = EFaturaContext.users.SingleOrDefault(t => t.dbid == dataClass.update_user);
            // userregister is the earliest active registration for the tax number regardless of
            // alias and feeds GIBRegistrationDate, so that property does not come from the
            // gibregistrationdate column, which appears as GIBAccountProcessDate.
            var userregister = EFaturaContext.gibefaturauser.Where(t => t.identifier == dataClass.vergi_no && t.active_flag == 1).OrderBy(t => t.registertime).FirstOrDefault();
            // The sender alias date comes from gibefaturagbuser and the receiver alias date from
            // gibefaturauser, each the earliest active entry matching both tax number and stored
            // alias; the alias != null test means a company with no alias stored gets no date.
            var userregistergb = EFaturaContext.gibefaturagbuser.Where(t => t.identifier == dataClass.vergi_no && t.alias == dataClass.gibaliasgb && t.alias != null && t.active_flag == 1).OrderBy(t => t.registertime).FirstOrDefault();
            var userregisterpk = EFaturaContext.gibefaturauser.Where(t => t.identifier == dataClass.vergi_no && t.alias == dataClass.gibalias && t.alias != null && t.active_flag == 1).OrderBy(t => t.registertime).FirstOrDefault();

            // Each code is resolved to its desc text; a code with no match yields an empty string,
            // not null, for City, County and Country.
            var reg = EFaturaContext.countrycode.Where(t => t.code == dataClass.countrycode).FirstOrDefault();
            var cou = EFaturaContext.countycode.Where(t => t.code == dataClass.countycode).FirstOrDefault();
            var cit = EFaturaContext.citycode.Where(t => t.code == dataClass.citycode).FirstOrDefault();

            return new CompanyEntity()
            {
                Id = dataClass.dbid,
                GIBAcccountType = ((GIBAccountType)dataClass.gibaccounttype).ToDescription(),
                CompanyName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                IsElectronic = dataClass.electronic == 1,
                IsActive = dataClass.active_flag == 1,
                InvoiceSendingSchedule = dataClass.gibschedule,
                KEPAddress = dataClass.KEP_email,
                CityCode = dataClass.citycode,
                City = cit == null ? "" : cit.desc,
                CountyCode = dataClass.countycode,
                County = cou == null ? "" : cou.desc,
                CountryCode = dataClass.countrycode,
                Country = reg == null ? "" : reg.desc,
                Address = dataClass.address,
                MersisNumber = dataClass.mersisno,
                TsicilNumber = dataClass.tsicilno,
                IsletmerMerkeziNumber = dataClass.isletmemerkezino,
                GIBRegistrationDate = userregister == null ? null : (System.DateTime?)userregister.registertime,
                ESignatureTypeId = dataClass.esigntype,
                CompanyXslt = dataClass.companyxslt,
                CompanyEArchiveXslt = dataClass.companyearchivexslt,
                DefaultCertificate = dataClass.certkey,
                DefaultPin = dataClass.pin,
                GIBStatusId = dataClass.gibstatus,
                GIBStatusDesc = ((GIBAccountStatus)dataClass.gibstatus).ToDescription(),
                GIBSenderAlias = dataClass.gibaliasgb,
                GIBReceiverAlias = dataClass.gibalias,
                GIBAccountProcessDate = dataClass.gibregistrationdate,
                GIBAccountCancelDate = dataClass.gibcanceldate,
                GIBSenderAliasDate = userregistergb == null ? null : (System.DateTime?)userregistergb.aliastime,
                GIBReceiverAliasDate = userregisterpk == null ? null : (System.DateTime?)userregisterpk.aliastime,
                LastErrorMessage = dataClass.lasterrormsg,
                XmlProcessAccount = dataClass.xmlprocessaccount,
                XmlCancelAccount = dataClass.xmlcancelaccount,
                ArchiveStatusId = dataClass.archivestatus,
                ArchiveStatusDesc = ((GIBArchiveStatus)dataClass.archivestatus).ToDescription(),
                ArchiveXmlProcessAccount = dataClass.archivexmlprocessaccount,
                ArchiveXmlCancelAccount = dataClass.archivexmlcancelaccount,
                ArchiveProcessDate = dataClass.archivegibprocessdate,
                ArchiveCancelDate = dataClass.archivegibcanceldate,
                ArchiveLastErrorMessage = dataClass.archivelasterrormsg,
                EArchiveStatusId = dataClass.earchivestatus,
                EArchiveStatusDesc = ((GIBEArchiveStatus)dataClass.earchivestatus).ToDescription(),
                EArchiveXmlProcessAccount = dataClass.earchivexmlprocessaccount,
                EArchiveXmlCancelAccount = dataClass.earchivexmlcancelaccount,
                EArchiveProcessDate = dataClass.earchivegibprocessdate,
                EArchiveCancelDate = dataClass.earchivegibcanceldate,
                EArchiveLastErrorMessage = dataClass.earchivelasterrormsg,
                LastUpdatingUser = updator == null ? "" : updator.name ?? "",
                LastUpdatingDatetime = (DateTime)dataClass.update_datetime
            };
        }
    }
}
