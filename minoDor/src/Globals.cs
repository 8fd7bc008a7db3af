/*
 * Shared helpers for the invoice application. A lazily created singleton holds one Communication
 * object. Constant classes and enums give numbers and codes for user types, roles, invoice kinds
 * and invoice statuses. Static lookups turn those status numbers into labels, CSS classes,
 * web-service codes and pipe-delimited lists of allowed next steps. Most database helpers take an
 * optional EF context; when none is passed they create one with torbeniaEntitiesDBContext and
 * dispose it before returning, so a caller that passes its own context keeps ownership of it.
 * Other helpers cover menus and page-permission tables, number and date parsing, SMTP mail,
 * JSON/Base64 conversion and signature elements in UBL invoice XML, and they report exceptions
 * through logExceptions.
 */
using elbelia.common;
using elbelia.common.Consts;
using elbelia.common.Enums;
using elbelia.data.Context;
using torbeniaEntities = elbelia.data.Context.hmefaturaEntities;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace minoDor
{
    public sealed class Globals
    {
        /// <summary>
        /// The single shared instance, written once under syncRoot. It is volatile so that the
        /// first null test in Instance, which runs without the lock, reads the latest reference.
        /// </summary>
        private static volatile Globals _instance;
        /// <summary>
        /// Guards only singleton creation in Instance. checkEnvStatus locks the separate locker
        /// object, so the two paths never block each other.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Process-wide lock that makes checkEnvStatus run its re-query and add of a missing
        /// gibstatuscodes row one thread at a time, whichever context each thread uses.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// One NLog logger for the whole class. Instance writes its start banner through it, and
        /// logExceptions writes every error entry through it with Logging.logPattern.
        /// </summary>
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Assigned once, right after the singleton is constructed, and read through the
        /// Communication property. No other member of this class assigns it.
        /// </summary>
        private volatile Communication _communication;
        /// <summary>
        /// Private so that Instance is the only way to get an object. Creating Communication and
        /// filling xx happen in Instance, not here.
        /// </summary>
        private Globals()
        {

        }

        /// <summary>
        /// Uses double-checked locking. The outer null test skips the lock once the instance
        /// exists. The inner test, inside syncRoot, stops two threads that both saw null from each
        /// creating an instance. The first successful read also fills the static xx array and
        /// writes the log banner, so those side effects happen once and not on later reads.
        /// </summary>
        public static Globals Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new Globals();
                            // Communication is created inside the same lock, right after the
                            // instance, so only one Communication object is ever made through this
                            // path.
                            _instance._communication = new Communication();

                            // Fills each of the 23 bytes of the static xx array with a fixed
                            // formula of its own index. Until some code reads Instance, xx has not
                            // been filled.
                            for (byte i = 0; i < xx.Length; i++)
                            {
                                int a = i + 53;
                                a %= 123;
                                xx[i] = (byte)a;
                            }

                            // These banner lines mark where a new log starts in the trace output.
                            // They sit inside the creation branch, so later Instance reads log
                            // nothing.
                            logger.Trace(Logging.logPattern, "T", "", "----------------------------------------------------------------------------------------");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "          *** Log Started");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "");

                            logger.Trace(Logging.logPattern, "T", "", "Globals singleton instance created.");
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Holds a mutable static user id. Any code can overwrite it, and the new value is then
        /// seen by every caller in the process.
        /// </summary>
        public static class TestEnviroments
        {
            public static int userId = 2;
        }


        /// <summary>
        /// Labels indexed by the usertype numbers: usertypelist[usertype.dealer] is
        /// usertypelist[2], "Bayi", and admin 4 gives "Yönetici". A new user type must be appended
        /// here in the same order.
        /// </summary>
        public static List<string> usertypelist = new List<string>(new[] { "Normal", "PowerUser", "Bayi", "Dağıtıcı", "Yönetici" });
        /// <summary>
        /// Numeric user levels 0 to 4. They double as indexes into usertypelist, so the two must
        /// stay aligned.
        /// </summary>
        public static class usertype
        {

            public static short normal
            {

                get { return 0; }
            }
            public static short poweruser
            {
                get { return 1; }
            }
            public static short dealer
            {
                get { return 2; }
            }
            public static short distributor
            {
                get { return 3; }
            }
            public static short admin
            {
                get { return 4; }
            }
        }


        /// <summary>
        /// String tags for where an invoice came from. They are compared as exact strings, and gib
        /// contains the dotted capital İ, so it does not equal the ASCII text "GIB".
        /// </summary>
        public static class invoiceSourceEnum
        {
            public static string manuel
            {
                get { return "MANUEL"; }
            }

            public static string gib
            {
                get { return "GİB"; }
            }
            public static string erp
            {
                get { return "ERP"; }
            }
        }

        /// <summary>
        /// Named booleans for the XML preview mode: stylesheet is true and NOstylesheet is false. A
        /// bool flag can then be passed under a readable name.
        /// </summary>
        public static class invoiceXMLPreviewModeEnum
        {
            public static bool stylesheet
            {
                get { return true; }
            }

            public static bool NOstylesheet
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Public 23-byte table, filled once by the Instance getter. Code that reads it before
        /// Instance is first touched gets an array that has not been filled.
        /// </summary>
        public static byte[] xx = new byte[23];

        /// <summary>
        /// Role codes as upper-case strings. giveOutgoingAllowedButtons builds its pipe lists from
        /// these. Codes such as OUTARSIV, INARSIV, GLBTNM or KLNYET, used in
        /// sayfaYetkileriMenuRules, have no member here and appear only as literals.
        /// </summary>
        public static class roleEnum
        {
            public static string sist
            {
                get { return "SIST"; }
            }

            public static string tanm
            {
                get { return "TANM"; }
            }

            public static string fatr
            {
                get { return "FATR"; }
            }

            public static string islm
            {
                get { return "ISLM"; }
            }
            public static string manbat
            {
                get { return "MANBAT"; }
            }

            public static string outapr
            {
                get { return "OUTAPR"; }
            }

            public static string outsign
            {
                get { return "OUTSIGN"; }
            }

            public static string outfrwd
            {
                get { return "OUTFRWD"; }
            }

            public static string outsend
            {
                get { return "OUTSEND"; }
            }

            public static string outrejc
            {
                get { return "OUTREJC"; }
            }

            public static string inpscan
            {
                get { return "INPSCAN"; }
            }

            public static string insupck
            {
                get { return "INSUPCK"; }
            }

            public static string insupmail
            {
                get { return "INSUPMAIL"; }
            }

            public static string infatmail
            {
                get { return "INFATMAIL"; }
            }

            public static string inefattipe
            {
                get { return "INEFATTIPE"; }
            }

            public static string infrwd
            {
                get { return "INFRWD"; }
            }

            public static string inapr
            {
                get { return "INAPR"; }
            }

            public static string inonkyt
            {
                get { return "INONKYT"; }
            }

            public static string inefatpr
            {
                get { return "INEFATPR"; }
            }


            public static string outatama
            {
                get { return "OUTATAMA"; }
            }


            public static string outmanfat
            {
                get { return "OUTMANFAT"; }
            }

            public static string outfatbtch
            {
                get { return "OUTFATBTCH"; }
            }

            public static string outfatscn
            {
                get { return "OUTFATSCN"; }
            }

            public static string outfatmail
            {
                get { return "OUTFATMAIL"; }
            }


            public static string outfatprnt
            {
                get { return "OUTFATPRNT"; }
            }


            public static string outaprsnd
            {
                get { return "OUTAPRSND"; }
            }


            public static string inrejc
            {
                get { return "INREJC"; }
            }


        }

        /// <summary>
        /// Fixed scenario ids: reject is 1 and paper (below) is 3. They are plain ints and are not
        /// members of any enum here.
        /// </summary>
        public static int rejectSenarioId
        {
            get { return 1; }
        }

        public static int paperSenarioId
        {
            get { return 3; }

        }


        /// <summary>
        /// Customer is 1 and supplier is 2, exposed as ints so they can be compared directly with
        /// stored column values.
        /// </summary>
        public static class invoceCustomerSupplierType
        {
            public static int customer
            {
                get { return 1; }
            }

            public static int suppliers
            {
                get { return 2; }
            }
        }


        /// <summary>
        /// Electronic is 1 and paper is 2. getGibInformation picks one of these for a tax number.
        /// </summary>
        public static class invoceEKType
        {
            public static int electronic
            {
                get { return 1; }
            }

            public static int paper
            {
                get { return 2; }
            }

        }

        /// <summary>
        /// Outgoing is 1 and incoming is 2. giveSistemRoleType maps these to sistemRoleType, where
        /// outgoing has a different number.
        /// </summary>
        public static class invoceProcessType
        {
            public static int outgoing
            {
                get { return 1; }
            }

            public static int incoming
            {
                get { return 2; }
            }


        }

        /// <summary>
        /// This numbering does not line up with invoceProcessType. Incoming is 2 in both, but
        /// outgoing is 3 here and 1 there, so convert through giveSistemRoleType instead of reusing
        /// the number.
        /// </summary>
        public static class sistemRoleType
        {
            public static int sistem
            {
                get { return 1; }
            }

            public static int incoming
            {
                get { return 2; }
            }

            public static int outgoing
            {
                get { return 3; }

            }
        }

        /// <summary>
        /// Operation ids that can be applied to an invoice. The negative ids -3, -2 and -1 are
        /// identical to statusPos. Several positive ids share numbers with statusPos: approve 1 and
        /// approved 1, informerp 12 and notaccessedtocustomer 12, confirmerp 13 and
        /// waitingforcustomer 13. A raw int therefore does not say which table it comes from.
        /// </summary>
        public static class statusOprIds
        {
            public static int sendemail
            {
                get { return -3; }
            }

            public static int missingInvoiceFields
            {
                get { return -2; }
            }

            public static int forward
            {
                get { return -1; }
            }

            public static int approve
            {
                get { return 1; }
            }

            public static int reject
            {
                get { return 2; }
            }

            public static int sign
            {
                get { return 3; }
            }

            public static int send
            {
                get { return 4; }
            }

            public static int iade
            {
                get { return 5; }
            }

            public static int archive
            {
                get { return 6; }
            }

            public static int paperprint
            {
                get { return 7; }
            }

            public static int signandsend
            {
                get { return 8; }
            }

            public static int informerp
            {
                get { return 12; }
            }

            public static int confirmerp
            {
                get { return 13; }
            }

            public static int customeraccepted
            {
                get { return 14; }
            }

            public static int customerrejected
            {
                get { return 15; }
            }
        }

        /// <summary>
        /// Invoice status numbers. 8 has no named member here, but showStatusStr, getWSStatus and
        /// giveStatusClass handle it through the literal 8. 17 is tested only as a literal, in
        /// giveOutgoingAllowedStatus.
        /// </summary>
        public static class statusPos
        {
            public static int sendemail
            {
                get { return -3; }
            }

            public static int missingInvoiceFields
            {
                get { return -2; }
            }

            public static int forward
            {
                get { return -1; }
            }

            public static int waiting
            {
                get { return 0; }
            }

            public static int approved
            {
                get { return 1; }
            }

            public static int rejected
            {
                get { return 2; }
            }

            public static int signed
            {
                get { return 3; }
            }

            public static int send
            {
                get { return 4; }
            }

            public static int iade
            {
                get { return 5; }
            }

            public static int archived
            {
                get { return 6; }
            }

            public static int paperprinted
            {
                get { return 7; }
            }

            public static int waitingforgiboperation
            {
                get { return 9; }
            }

            public static int gibislemibasarisiz
            {
                get { return 10; }
            }

            public static int accessingtocustomer
            {
                get { return 11; }
            }

            public static int notaccessedtocustomer
            {
                get { return 12; }
            }

            public static int waitingforcustomer
            {
                get { return 13; }
            }

            public static int customeraccepted
            {
                get { return 14; }
            }

            public static int customerrejected
            {
                get { return 15; }
            }

            public static int customererror
            {
                get { return 16; }
            }

            public static int operationsuccessful
            {
                get { return 20; }
            }
        }

        /// <summary>
        /// Opens its own context, lets the three-argument overload queue a new gibstatuscodes row
        /// if the code is unknown, then saves. A failed save is logged through logExceptions and
        /// not rethrown, so the caller cannot tell whether the row was written.
        /// </summary>
        public static void checkEnvStatus(int code, string desc)
        {
            var DB = torbeniaEntitiesDBContext();

            checkEnvStatus(DB, code, desc);
            try
            {
                DB.SaveChanges();
            }
            catch (Exception exc)
            {
                logExceptions(exc, 0);
            }
        }


        /// <summary>
        /// Looks up a status code and, when it is absent, adds a new gibstatuscodes entity to the
        /// context. Add only queues the entity. It reaches the database when the context is saved:
        /// the two-argument overload does that, and a caller that passes its own db must do it
        /// itself.
        /// </summary>
        public static void checkEnvStatus(torbeniaEntities db, int code, string desc)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }
            gibstatuscodes inssta;
            // The code is concatenated as an int, so only digits and a minus sign reach the SQL
            // text. The query returns the code itself, so FirstOrDefault gives 0 both when no row
            // exists and when the row's code is 0. Code 0 is therefore always handled as missing.
            string sqlstr = " select t.code " +
                            " from  hmeffe.gibstatuscodes (nolock) t " +
                            " where t.code = " + code.ToString();

            // The first check runs without the lock, so the common case of a known code never
            // waits on other threads.
            int current_code = db.Database.SqlQuery<int>(sqlstr).FirstOrDefault();
            if (current_code == 0)
            {
                // eğer tablo boş ise birden fazla statü kodu gelebilir
                lock (locker)
                {
                    // Re-queries inside the lock. Of two threads that both saw 0 before locking,
                    // the one that enters second sees the code if it has been stored by then.
                    current_code = db.Database.SqlQuery<int>(sqlstr).FirstOrDefault();
                    if (current_code == 0)
                    {
                        inssta = new gibstatuscodes();
                        inssta.code = code;
                        inssta.desc = desc;
                        // Codes of 2000 and above get type EX, lower ones ST: 1200 gives ST, while
                        // 2000 and 2005 give EX. giveEnvStatusPos can later filter on this type.
                        inssta.statustype = (code >= 2000 ? "EX" : "ST");
                        // Audit fields get local time and user 0, and the remaining numeric
                        // columns start at 0.
                        inssta.insert_datetime = DateTime.Now;
                        inssta.insert_user = 0;
                        inssta.update_datetime = DateTime.Now;
                        inssta.update_user = 0;
                        inssta.envstatuscode = 0;
                        inssta.invstatuscode = 0;
                        inssta.retryable = 0;
                        db.gibstatuscodes.Add(inssta);
                    }
                }
            }

            // Disposes only a context that this call created. A context passed in by the caller
            // stays open.
            if (dbnull)
            {
                db.Dispose();
            }

        }

        public static int giveEnvStatusPos(string desc, torbeniaEntities db = null, string statutype = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.code " +
                            " from  hmeffe.gibstatuscodes (nolock) t " +
                            " where t.[desc] = @desc " +
                            " and (" + (String.IsNullOrEmpty(statutype) ? " 1=1 " : " t.statustype = @statustype") + ")";

            List<object> parameters = new List<object>();
            // A null desc is sent as an empty string, so it matches only rows whose desc is empty.
            parameters.Add(new SqlParameter("@desc", desc ?? ""));
            if (!String.IsNullOrEmpty(statutype))
            {
                parameters.Add(new SqlParameter("@statustype", statutype));
            }

            // Values travel as SqlParameter objects. Only the fixed condition text is concatenated
            // into the SQL.
            int current_code = db.Database.SqlQuery<int>(sqlstr, parameters.ToArray()).FirstOrDefault();
            if (current_code == 0)
            {
                Exception exc = new Exception("Zarf Statusu bulunamadi (" + statutype + "-" + desc + ")");
            }

            if (dbnull)
            {
                db.Dispose();
            }
            return current_code;
        }

        /// <summary>
        /// Reverse of giveEnvStatusPos: returns the desc for a code, or null when no row has that
        /// code.
        /// </summary>
        public static string giveEnvStatusStr(int code, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.[desc] " +
                            " from   hmeffe.gibstatuscodes (nolock) t " +
                            " where  t.code = " + code.ToString();
            // SqlQuery<string> with FirstOrDefault yields null, not an empty string, for an
            // unknown code, so callers that format the result must handle null.
            string desc = db.Database.SqlQuery<string>(sqlstr).FirstOrDefault();

            if (dbnull)
            {
                db.Dispose();
            }
            return desc;

        }

        /// <summary>
        /// Only invoceProcessType.outgoing (1) maps to sistemRoleType.outgoing (3). Every other
        /// value, including 2 and unknown numbers such as 0 or 5, maps to incoming (2).
        /// </summary>
        public static int giveSistemRoleType(int processtype)
        {
            if (processtype == Globals.invoceProcessType.outgoing)
            {
                return Globals.sistemRoleType.outgoing;
            }
            else
            {
                return Globals.sistemRoleType.incoming;
            }
        }

        /// <summary>
        /// Finds an active company by tax number and alias; the alias may match either gibalias or
        /// gibaliasgb. Returns 0 when nothing matches, and null inputs are sent as empty strings.
        /// With several matches, the first row returned is used.
        /// </summary>
        public static int getCompanyDbid(string companyVD, string companyAlias, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.dbid " +
                " from  hmeffe.company (nolock) t " +
                " where t.vergi_no = @companyVD and   (t.gibalias = @companyAlias or t.gibaliasgb = @companyAlias) and   t.active_flag = 1 ";

            int companydbid = db.Database.SqlQuery<int>(sqlstr,
                new SqlParameter("@companyVD", companyVD ?? ""),
                new SqlParameter("@companyAlias", companyAlias ?? "")).FirstOrDefault();

            if (dbnull)
            {
                db.Dispose();
            }

            return companydbid;
        }

        /// <summary>
        /// Same match as getCompanyDbid, but returns the whole row, or null. If nothing matches,
        /// the alias is one of usergb, archive or earchive, and the tax number equals
        /// Integrator.Identifier, it retries with Integrator.GibAliasPk as gibalias.
        /// </summary>
        public static company getCompany(string companyVD, string companyAlias, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.*" +
                " from hmeffe.company (nolock) t " +
                " where t.vergi_no = @companyVD and   (t.gibalias = @companyAlias or t.gibaliasgb = @companyAlias) and   t.active_flag = 1";


            company company = db.Database.SqlQuery<company>(sqlstr,
                new SqlParameter("@companyVD", companyVD ?? ""),
                new SqlParameter("@companyAlias", companyAlias ?? "")).FirstOrDefault();

            if (company == null)
            {
                // The retry applies only to these three exact lower-case aliases. A different
                // spelling, such as "Archive", skips it and returns null.
                if (companyAlias == "usergb" || companyAlias == "archive" || companyAlias == "earchive")
                {
                    if (companyVD == Integrator.Identifier)
                    {
                        sqlstr = " select t.*" +
                " from hmeffe.company (nolock) t " +
                " where t.vergi_no = @companyVD and   t.gibalias = @gibAliasPk and   t.active_flag = 1";

                        // The cast to object lets ?? substitute an empty string when GibAliasPk is
                        // null.
                        company = db.Database.SqlQuery<company>(sqlstr,
                            new SqlParameter("@companyVD", companyVD ?? ""),
                            new SqlParameter("@gibAliasPk", (object)Integrator.GibAliasPk ?? "")).FirstOrDefault();
                    }
                }
            }


            if (dbnull)
            {
                db.Dispose();
            }

            return company;
        }

        /// <summary>
        /// Loads the active company with this dbid, or null when it is missing or inactive. The id
        /// is concatenated into the SQL as an int.
        /// </summary>
        public static company getCompany(int dbid, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.*" +
                " from hmeffe.company (nolock) t " +
                " where t.dbid = " + dbid.ToString() + " and   t.active_flag = 1";

            company company = db.Database.SqlQuery<company>(sqlstr).FirstOrDefault();


            if (dbnull)
            {
                db.Dispose();
            }

            return company;
        }

        /// <summary>
        /// Returns every active company with this tax number. The list is empty, not null, when
        /// none exists.
        /// </summary>
        public static List<company> getCompany(string companyVD, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.*" +
                " from hmeffe.company (nolock) t " +
                " where t.vergi_no = @companyVD and   t.active_flag = 1";


            var items = db.Database.SqlQuery<company>(sqlstr, new SqlParameter("@companyVD", companyVD ?? "")).ToList();

            if (dbnull)
            {
                db.Dispose();
            }

            return items;
        }

        /// <summary>
        /// Two-step lookup. First it looks for an active supplier with this tax number that is
        /// shared (company_id 0) or owned by compid. If that gives 0, it takes any active supplier
        /// with the tax number, whoever owns it. For example, a supplier owned by company 7, looked
        /// up with compid 5, is missed by the first query and found by the second.
        /// </summary>
        public static int getSupplierDbid(string supplierVD, int compid, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            int dbid = 0;
            string sqlstr = " select t.dbid " +
                " from hmeffe.suppliers (nolock) t " +
                " where t.vergi_no = @supplierVD and" +
                "   (t.company_id = 0 or t.company_id = " + compid.ToString() + ")  and" +
                "   t.active_flag = 1";


            dbid = db.Database.SqlQuery<int>(sqlstr, new SqlParameter("@supplierVD", supplierVD ?? "")).FirstOrDefault();
            if (dbid == 0)
            {
                sqlstr = " select t.dbid " +
                    " from hmeffe.suppliers (nolock) t " +
                    " where t.vergi_no = @supplierVD and" +
                    "   t.active_flag = 1";

                // The second query drops the company condition completely, so the returned dbid
                // can belong to another company's supplier record.
                dbid = db.Database.SqlQuery<int>(sqlstr, new SqlParameter("@supplierVD", supplierVD ?? "")).FirstOrDefault();
            }

            if (dbnull)
            {
                db.Dispose();
            }

            return dbid;
        }

        /// <summary>
        /// Returns the first supplier row with this tax number that is shared or belongs to compid,
        /// inactive rows included. Ordering by active_flag descending puts active rows first.
        /// Returns null when no row exists.
        /// </summary>
        public static suppliers getSupplier(string supplierVkn, int compid, torbeniaEntities db = null)
        {
            bool dbnull = false;
            if (db == null)
            {
                dbnull = true;
                db = torbeniaEntitiesDBContext();
            }

            string sqlstr = " select t.*" +
                " from hmeffe.suppliers t (nolock) " +
                " where t.vergi_no = @supplierVkn and" +
                "   (t.company_id = 0 or t.company_id = " + compid.ToString() + ") " +
                " order by t.active_flag desc ";

            suppliers supp = db.Database.SqlQuery<suppliers>(sqlstr, new SqlParameter("@supplierVkn", supplierVkn ?? "")).FirstOrDefault();

            if (dbnull)
            {
                db.Dispose();
            }

            return supp;

        }

        /// <summary>
        /// Plain data holder for one mail's receiver, subject and body.
        /// </summary>
        public class emailcontent
        {
            public string receiver;
            public string subject;
            public string body;
        }


        /// <summary>
        /// Top-level settings menu labels. Position 0 pairs with menuItems(1) and position 1 with
        /// menuItems(2).
        /// </summary>
        public static string[] menus()
        {

            return (new List<string>(new[] { "Global Tanımlar", "Kullanıcı Firma Tanımları" })).ToArray<string>();

        }

        /// <summary>
        /// Process menu labels. Position 0 pairs with ProcessMenuItems(1), the outgoing titles, and
        /// position 1 with ProcessMenuItems(2), the incoming titles.
        /// </summary>
        public static string[] procesmenus()
        {
            return (new string[] { "Giden Faturalar", "Gelen Faturalar" });
        }

        /// <summary>
        /// Numbering starts at 1: 1 gives globalTanimTitles, 2 gives CompanyTanimTitles, and any
        /// other number returns null, which callers must handle.
        /// </summary>
        public static KeyValuePair<string, string>[] menuItems(int itemNo)
        {
            if (itemNo == 1)
            {
                return globalTanimTitles();
            }
            else if (itemNo == 2)
            {
                return CompanyTanimTitles();
            }
            return null;
        }

        /// <summary>
        /// Same 1-based scheme: 1 gives outgoingInvoiceTitles, 2 gives incomingInvoiceTitles, and
        /// other numbers return null.
        /// </summary>
        public static KeyValuePair<string, string>[] ProcessMenuItems(int itemNo)
        {
            if (itemNo == 1)
            {
                return outgoingInvoiceTitles();
            }
            else if (itemNo == 2)
            {
                return incomingInvoiceTitles();
            }
            return null;
        }

        /// <summary>
        /// Each pair is a page path followed by a label. A new array is built on every call, so a
        /// caller may change it without affecting other callers.
        /// </summary>
        public static KeyValuePair<string, string>[] outgoingInvoiceTitles()
        {
            return (new KeyValuePair<string, string>[] {
                        new KeyValuePair<string, string>("/giden/electronicInvoices.aspx","Giden Fatura Yönetimi"),
                        new KeyValuePair<string, string>("/giden/manuelinvoice.aspx","Tek Fatura Oluşturma"),
                        new KeyValuePair<string, string>("/GIBContent/zarflar.aspx","Gönderilen Zarflar"),
                         new KeyValuePair<string, string>("/invoice/invoiceload.aspx","Taslak Fatura Yükleme"),
                    });
        }


        /// <summary>
        /// The incoming envelope link reuses zarflar.aspx with proctype=2, the same number as
        /// invoceProcessType.incoming. The outgoing list links that page without a query string.
        /// </summary>
        public static KeyValuePair<string, string>[] incomingInvoiceTitles()
        {
            return (new KeyValuePair<string, string>[] {

                        new KeyValuePair<string, string>("/gelen/approval.aspx","Gelen Fatura Yönetimi"),
                        new KeyValuePair<string, string>("/gelen/paperinvoices.aspx","Kağıt Fatura Girişi"),
                        new KeyValuePair<string, string>("/GIBContent/zarflar.aspx?proctype=2","Gelen Zarflar"),
                    });


        }


        /// <summary>
        /// Global settings menu. Every path listed here is paired with GLBTNM in
        /// sayfaYetkileriMenuRules.
        /// </summary>
        public static KeyValuePair<string, string>[] globalTanimTitles()
        {

            return (new KeyValuePair<string, string>[] {
                        new KeyValuePair<string, string>("/tanim/ERPSystems.aspx","Kaynak Sistemler"),
                        new KeyValuePair<string, string>("/tanim/FirmaGroups.aspx","Firma Grupları"),
                        new KeyValuePair<string, string>("/tanimlar/Firmalar.aspx","Kullanıcı Firmalar"),
                        new KeyValuePair<string, string>("/admin/Users.aspx","Kullanıcılar"),
                        new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx","Ölçü Birimleri"),
                        new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx","Para Birimleri"),
                        new KeyValuePair<string, string>("/tanimlar/kepaktar.aspx","KEP E-Posta Aktar"),

                    });
        }


        /// <summary>
        /// Company-level settings menu as path/label pairs. The measure-unit and currency pages use
        /// the same paths as in globalTanimTitles.
        /// </summary>
        public static KeyValuePair<string, string>[] CompanyTanimTitles()
        {
            return (new KeyValuePair<string, string>[]     {

                        new KeyValuePair<string, string>("/tanimlar/users.aspx","Kullanıcı Yetkileri"),
                        new KeyValuePair<string, string>("/tanimlar/SupplierLists.aspx","Müşteriler/Tedarikçiler"),
                        new KeyValuePair<string, string>("/tanimlar/agents.aspx","Şubeler"),
                        new KeyValuePair<string, string>("/tanimlar/invoiceserials.aspx","Fatura Seri No"),
                        new KeyValuePair<string, string>("/tanimlar/apprespserials.aspx","Uygulama Yanıtı Seri No"),
                        new KeyValuePair<string, string>("/Sistem/incomingrules.aspx","Gelen Fatura Kuralları"),
                        new KeyValuePair<string, string>("/Sistem/outgoingrules.aspx","Giden Fatura Kuralları"),
                        new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx","Ölçü Birimleri"),
                        new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx","Para Birimleri"),
                        new KeyValuePair<string, string>("/kullanici/Manage.aspx","Şifre Değiştir")
                     });
        }



        /// <summary>
        /// Maps page paths to role codes written as |A|B|, with a pipe at both ends. A test for "|"
        /// + code + "|" therefore matches whole codes only, so |OUTAPR| is not found inside
        /// |OUTAPRSND|. Both /Invoice/ and /invoice/ spellings are listed, so an exact
        /// case-sensitive key comparison finds either.
        /// </summary>
        public static KeyValuePair<string, string>[] sayfaYetkileriMenuRules()
        {
            return (new KeyValuePair<string, string>[] {

                     new KeyValuePair<string, string>("/tanimlar/", "|GLBTNM|MSTTED|FATR|GLNFTKRL|GDNFTKRL|KLNYET|" ),
                     new KeyValuePair<string, string>("/tanimlar/default.aspx", "|GLBTNM|MSTTED|FATR|GLNFTKRL|GDNFTKRL|KLNYET|" ),
                     new KeyValuePair<string, string>("/giden/default.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|OUTMANFAT|"),
                     new KeyValuePair<string, string>("/gelen/default.aspx", "|INEFATTIPE|INFRWD|INAPR|INARSIV|"),


                     new KeyValuePair<string, string>("/giden/electronicInvoices.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                     new KeyValuePair<string, string>("/giden/manuelinvoice.aspx", "|OUTMANFAT|"),
                     new KeyValuePair<string, string>("/GIBContent/zarflar.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),

                     new KeyValuePair<string, string>("/Invoice/invoiceload.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                     new KeyValuePair<string, string>("/Invoice/supplierLoad.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                     new KeyValuePair<string, string>("/invoice/invoiceload.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                     new KeyValuePair<string, string>("/invoice/supplierLoad.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),

                     new KeyValuePair<string, string>("/gelen/approval.aspx", "|INEFATTIPE|INFRWD|INAPR|INARSIV|"),
                     new KeyValuePair<string, string>("/gelen/paperinvoices.aspx", "|INPSCAN|"),


                     new KeyValuePair<string, string>("/tanim/invoiceSenarios.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanim/INCinvoicetypes.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanim/OUTinvoicetypes.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanim/ERPSystems.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanim/FirmaGroups.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanimlar/Firmalar.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/admin/Users.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanimlar/kepaktar.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/Rapor/Default.aspx", "|KLNYET|"),
                     new KeyValuePair<string, string>("/Rapor/archivedInvoices.aspx", "|KLNYET|"),
                     new KeyValuePair<string, string>("/Rapor/dailyreport.aspx", "|KLNYET|"),
                     new KeyValuePair<string, string>("/tanimlar/users.aspx", "|KLNYET|"),
                     new KeyValuePair<string, string>("/tanimlar/SupplierLists.aspx", "|MSTTED|"),
                     new KeyValuePair<string, string>("/tanimlar/agents.aspx", "|MSTTED|"),
                     new KeyValuePair<string, string>("/tanimlar/invoiceserials.aspx", "|FATR|"),
                     new KeyValuePair<string, string>("/tanimlar/apprespserials.aspx", "|FATR|"),
                     new KeyValuePair<string, string>("/Sistem/incomingrules.aspx", "|GLNFTKRL|"),
                     new KeyValuePair<string, string>("/Sistem/outgoingrules.aspx", "|GDNFTKRL|"),

                     new KeyValuePair<string, string>("/islem/invoiceinfo.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|"),
                     new KeyValuePair<string, string>("/GIBContent/xmlShow.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|GLBTNM|"),
                     new KeyValuePair<string, string>("/GIBContent/xmlOuterShow.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx", "|GLBTNM|"),
                     new KeyValuePair<string, string>("/tanimlar/distributors.aspx", "|GLBTNM|KLNYET|"),
                     new KeyValuePair<string, string>("/tanimlar/dealers.aspx", "|GLBTNM|KLNYET|"),
                     new KeyValuePair<string, string>("/tanimlar/accounts.aspx", "|GLBTNM|KLNYET|")
             });
        }

        /// <summary>
        /// Pairs a page path (key) with another page path (value). Several detail pages point to a
        /// shared list page such as /tanimlar/users.aspx or /admin/users.aspx. A few, such as
        /// /islem/invoiceinfo.aspx, point to themselves.
        /// </summary>
        public static KeyValuePair<string, string>[] MenuExceptions()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("/sistem/useroutgoingyetki.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/sistem/userincomingyetki.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/sistem/userusergroups.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/tanimlar/userD.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/tanimlar/usersD.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/sistem/usergroup.aspx", "/sistem/UserGroups.aspx"),
            new KeyValuePair<string, string>("/sistem/useryetki.aspx", "/tanimlar/users.aspx"),
            new KeyValuePair<string, string>("/sistem/yetki.aspx", "/sistem/Yetkiler.aspx"),
            new KeyValuePair<string, string>("/sistem/YetkiUsers.aspx", "/tanimlar/Yetkiler.aspx"),
            new KeyValuePair<string, string>("/sistem/incomingcompany.aspx","/sistem/incomingrules.aspx"),
            new KeyValuePair<string, string>("/admin/userincomingyetki.aspx","/admin/users.aspx"),
            new KeyValuePair<string, string>("/admin/userD.aspx","/admin/users.aspx"),
            new KeyValuePair<string, string>("/admin/useroutgoingyetki.aspx","/admin/users.aspx"),
            new KeyValuePair<string, string>("/admin/incomingcompany.aspx","/admin/users.aspx"),
             new KeyValuePair<string, string>("/admin/outgoingcompany.aspx","/admin/users.aspx"),
            new KeyValuePair<string, string>("/admin/useryetki.aspx","/admin/users.aspx"),
             new KeyValuePair<string, string>("/sistem/incomingrule.aspx","/sistem/incomingrules.aspx"),

             new KeyValuePair<string, string>("/sistem/outgoingcompany.aspx","/sistem/outgoingrules.aspx"),
              new KeyValuePair<string, string>("/sistem/outgoingrule.aspx","/sistem/outgoingrules.aspx"),
              new KeyValuePair<string, string>("/islem/companyPaymentInfo.aspx","/islem/companyPaymentInfo.aspx"),
               new KeyValuePair<string, string>("/islem/invoicesubnote.aspx","/islem/invoicesubnotes.aspx"),
               new KeyValuePair<string, string>("/islem/invoiceinfo.aspx","/islem/invoiceinfo.aspx"),
             new KeyValuePair<string, string>("/sistem/UserGroupUsers.aspx", "/sistem/UserGroups.aspx"),
             new KeyValuePair<string, string>("/gelen/paperinvoice.aspx", "/gelen/paperinvoices.aspx")

            });
        }


        /// <summary>
        /// Pairs of column name and display label. The keys are column names such as
        /// insert_datetime and envelopeuuid, so renaming a column means updating the key here.
        /// </summary>
        public static KeyValuePair<string, string>[] approvalSelectList()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("erp_invoice_type", "ERP Fatura Tipi"),
            new KeyValuePair<string, string>("gib_invoice_type", "GİB Fatura Tipi"),
            new KeyValuePair<string, string>("currencycode", "Para Birimi"),
            new KeyValuePair<string, string>("aciklama", "Açıklama"),
            new KeyValuePair<string, string>("erpinvref", "ERP Ref"),
            new KeyValuePair<string, string>("insert_datetime", "Oluşturma Tarihi"),
            new KeyValuePair<string, string>("uuid", "Fatura  ETTN"),
             new KeyValuePair<string, string>("envelopeuuid", "Zarf No")

            });
        }

        /// <summary>
        /// Rule fields for incoming invoices. The content is identical to outgoingRulesFields but
        /// kept separately, so a change to one does not reach the other.
        /// </summary>
        public static KeyValuePair<string, string>[] incomingRulesFields()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("senario_id", "GİB Senaryosu"),
            new KeyValuePair<string, string>("gib_invoice_type", "GİB Fatura Tipi"),
            new KeyValuePair<string, string>("currencycode", "Para Birimi"),
            new KeyValuePair<string, string>("tutar", "Tutar")

            });
        }


        public static KeyValuePair<string, string>[] outgoingRulesFields()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("senario_id", "GİB Senaryosu"),
            new KeyValuePair<string, string>("gib_invoice_type", "GİB Fatura Tipi"),
            new KeyValuePair<string, string>("currencycode", "Para Birimi"),
            new KeyValuePair<string, string>("tutar", "Tutar")

            });
        }



        /// <summary>
        /// Keys "1" and "2" are the ids that getGibInvoiceTypeId returns for SATIS and IADE.
        /// </summary>
        public static KeyValuePair<string, string>[] GibInvoice_types()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("1", "Satış"),
            new KeyValuePair<string, string>("2", "İade")

            });
        }



        /// <summary>
        /// One scenario key with its allowed names in pipe form, |Temel|Ticari|, the same delimiter
        /// style as the status and role lists.
        /// </summary>
        public static KeyValuePair<string, string>[] outgoingElectronicSenarios()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("1", "|Temel|Ticari|")
            });
        }

        /// <summary>
        /// Invoice field name and label pairs for the seller's tax number and name.
        /// </summary>
        public static KeyValuePair<string, string>[] invoiceTitles()
        {
            return (new KeyValuePair<string, string>[] {
            new KeyValuePair<string, string>("satici_vergino", "Satıcı Vergi No"),
            new KeyValuePair<string, string>("satici_adi", "Satıcı Adı"),

            });
        }

        /// <summary>
        /// Parses with the current culture and returns 0 for null, empty or non-numeric text, so a
        /// result of 0 cannot tell "0" apart from bad input. "42" gives 42, "4x" gives 0, and
        /// values outside the int range also give 0.
        /// </summary>
        public static int IsItNumber(string testVar)
        {
            int number = 0;
            if (int.TryParse(testVar, out number))
            {
                return number;
            }
            return 0;
        }

        /// <summary>
        /// Uses the current culture's decimal separator, so whether "1,5" or "1.5" parses depends
        /// on the server culture. Failures return 0.
        /// </summary>
        public static double IsItDouble(string testVar)
        {
            double number = 0;
            if (double.TryParse(testVar, out number))
            {
                return number;
            }
            return 0;
        }

        /// <summary>
        /// Cuts the input to the format's length before an exact invariant-culture parse, so
        /// trailing text after the formatted part is ignored. A 19-character value checked against
        /// a 10-character format is cut to its first 10 characters. Shorter input is not padded and
        /// fails. On failure datedate stays null and the result is false.
        /// </summary>
        public static bool isValidDatevalue(string datestring, string dateformat, out DateTime? datedate)
        {
            datedate = null;
            // A null datestring skips the cut and makes TryParseExact return false. dateformat
            // must not be null, because its Length is read.
            if (datestring != null && datestring.Length > dateformat.Length)
            {
                datestring = datestring.Substring(0, dateformat.Length);
            }

            DateTime parsedDate;
            if (!DateTime.TryParseExact(datestring, dateformat, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
            {
                return false;
            }

            datedate = parsedDate;
            return true;
        }

        /// <summary>
        /// Reads the whole file into memory in one call. FileMode.Open throws if the file does not
        /// exist. The stream length is cast to int, which limits the file size this can read.
        /// </summary>
        public static byte[] convertFileToByteArray(string fileName)
        {
            byte[] fileBytes = null;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    fileBytes = reader.ReadBytes((int)fileStream.Length);
                }
            }
            return fileBytes;
        }

        /// <summary>
        /// Splits a comparison text into an operator and a number. A plain number parses directly
        /// and gets "=". Otherwise, leading &gt;, &lt; and = characters form the operator, and
        /// everything from the first other character on is the number. "&gt;=100" gives ("&gt;=",
        /// 100), "&lt;5" gives ("&lt;", 5), and "10&gt;5" gives ("=", 0), because "10&gt;5" is not
        /// a number. An empty string gives ("=", 0). inputStr must not be null.
        /// </summary>
        public static KeyValuePair<string, double> splitString2Double(string inputStr)
        {
            double value = 0;
            string operatorStr = "";
            string numberStr = "";
            bool readingOperator = true;

            if (!double.TryParse(inputStr, out value))
            {
                for (int k = 0; k < inputStr.Length; k++)
                {
                    char c = inputStr[k];
                    // Number mode starts at the first character that is not an operator. The next
                    // if appends that same character, so no digit is lost.
                    if (readingOperator)
                    {
                        if (c == '>' || c == '<' || c == '=')
                        {
                            operatorStr += c.ToString();
                        }
                        else
                        {
                            readingOperator = false;
                        }
                    }

                    if (!readingOperator)
                    {
                        numberStr += c.ToString();
                    }
                }
                // The parse result is ignored. On failure, value is set to 0.
                double.TryParse(numberStr, out value);
            }

            // A missing operator defaults to equality.
            if (operatorStr == "")
            {
                operatorStr = "=";
            }

            return new KeyValuePair<string, double>(operatorStr, value);
        }

        /// <summary>
        /// Builds "MSG-" plus the local date, time and UTC offset. H is the unpadded hour, so hours
        /// before 10 give one digit fewer and the code length varies. Two calls within the same
        /// second return the same code.
        /// </summary>
        public static string generateLogTrackingCode()
        {
            return "MSG-" + DateTime.Now.ToString("yyyyMMddHmmsszzz");
        }

        /// <summary>
        /// Compares the ToUpperNOTurkish form of the input with SATIS, giving 1, and IADE, giving
        /// 2. Anything else gives 0. These ids match the keys of GibInvoice_types.
        /// </summary>
        public static int getGibInvoiceTypeId(string gibInvoiceTypeStr)
        {
            if (gibInvoiceTypeStr.ToUpperNOTurkish().Equals("SATIS"))
            {
                return 1;
            }
            if (gibInvoiceTypeStr.ToUpperNOTurkish().Equals("IADE"))
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Exact, case-sensitive match: only TEMELFATURA gives 1 and TICARIFATURA gives 2.
        /// "temelfatura" or any other text gives 0, and null input throws because Equals is called
        /// on it.
        /// </summary>
        public static int getGibInvoiceProfileTypeId(string getGibInvoiceProfileTypeId)
        {
            if (getGibInvoiceProfileTypeId.Equals("TEMELFATURA"))
            {
                return 1;
            }
            if (getGibInvoiceProfileTypeId.Equals("TICARIFATURA"))
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of getGibInvoiceProfileTypeId for 1 and 2. Other ids come back as their digits:
        /// 5 gives "5", which getGibInvoiceProfileTypeId then maps to 0, not 5.
        /// </summary>
        public static string getGibInvoiceProfileTypeName(int getGibInvoiceProfileTypeId)
        {
            if (getGibInvoiceProfileTypeId == 1)
            {
                return "TEMELFATURA";
            }
            if (getGibInvoiceProfileTypeId == 2)
            {
                return "TICARIFATURA";
            }
            return getGibInvoiceProfileTypeId.ToString();
        }

        /// <summary>
        /// Creates a new EF context on each call, with the command timeout in seconds (180 by
        /// default). The caller owns the context and must dispose it. The lookup helpers above rely
        /// on this when no context is passed in.
        /// </summary>
        public static torbeniaEntities torbeniaEntitiesDBContext(int commandTimeout = 180)
        {
            torbeniaEntities db = new torbeniaEntities();
            db.Database.CommandTimeout = commandTimeout;
            return db;
        }

        public static SqlConnection torbeniaEntitiesSqlConneciton()
        {
            // Returns a new connection that has not been opened, built from the "torbeniadapper"
            // connection string. The caller owns and disposes it.
            return new SqlConnection(ConfigurationManager.ConnectionStrings["torbeniadapper"].ConnectionString);
        }

        /// <summary>
        /// archive_flag 1 overrides any status and shows "Arşivlendi". Any other flag value falls
        /// through to the single-argument overload.
        /// </summary>
        public static string giveIncStatusStr(int statu, int archive_flag)
        {
            string statuStr = "";
            if (archive_flag == 1)
            {
                statuStr = "Arşivlendi";
            }
            else
            {
                statuStr = giveIncStatusStr(statu);
            }
            return statuStr;
        }
        /// <summary>
        /// Starts from statu.ToJSONString(), so a status with no label below keeps that default
        /// text. The checks below then overwrite it. Each status number matches at most one check,
        /// so their order does not matter. Negative values are tested through statusOprIds, which
        /// shares -3, -2 and -1 with statusPos.
        /// </summary>
        public static string giveIncStatusStr(int statu)
        {
            string statuStr = statu.ToJSONString();

            if (statu == Globals.statusOprIds.sendemail)
            {
                statuStr = "MailGönder";
            }

            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                statuStr = "FT Bilgisi Bekleniyor";
            }

            if (statu == Globals.statusOprIds.forward)
            {
                statuStr = "Yönlendir";
            }

            // From here on the checks use statusPos, for example 5 for iade and 13 for
            // waitingforcustomer.
            if (statu == Globals.statusPos.iade)
            {
                statuStr = "İade edildi";
            }

            if (statu == Globals.statusPos.archived)
            {
                statuStr = "Arşivlendi";
            }

            if (statu == Globals.statusPos.paperprinted)
            {
                statuStr = "Fatura basıldı";
            }
            if (statu == Globals.statusPos.waitingforcustomer)
            {
                statuStr = "Yanıt Bekliyor";
            }
            if (statu == Globals.statusPos.customeraccepted)
            {
                statuStr = "Kabul edildi";
            }
            if (statu == Globals.statusPos.customerrejected)
            {
                statuStr = "Red edildi";
            }
            return statuStr;
        }


        /// <summary>
        /// Same archive override as giveIncStatusStr: flag 1 shows "Arşivlendi" whatever the
        /// status.
        /// </summary>
        public static string giveOutStatusStr(int statu, int archive_flag)
        {
            string statuStr = "";
            if (archive_flag == 1)
            {
                statuStr = "Arşivlendi";
            }
            else
            {
                statuStr = giveOutStatusStr(statu);
            }
            return statuStr;
        }
        /// <summary>
        /// Unlike the incoming version, this starts from an empty string, so unmapped numbers such
        /// as 8 or 20 return "". Each status matches at most one check. For example, waiting 0
        /// shows "Onayla" and approved 1 shows "İmzala/Yazdır".
        /// </summary>
        public static string giveOutStatusStr(int statu)
        {
            string statuStr = "";

            if (statu == Globals.statusOprIds.sendemail)
            {
                statuStr = "MailGönder";
            }

            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                // For -2 the outgoing label differs from the incoming one: "Kullanıcı ata" here,
                // "FT Bilgisi Bekleniyor" in giveIncStatusStr.
                statuStr = "Kullanıcı ata";
            }

            if (statu == Globals.statusOprIds.forward)
            {
                statuStr = "Yönlendir";
            }

            if (statu == Globals.statusPos.waiting)
            {
                statuStr = "Onayla";
            }

            if (statu == Globals.statusPos.approved)
            {
                statuStr = "İmzala/Yazdır";
            }

            if (statu == Globals.statusPos.rejected)
            {
                statuStr = "İptal edildi";
            }
            if (statu == Globals.statusPos.signed)
            {
                statuStr = "Gönder";
            }
            if (statu == Globals.statusPos.send)
            {
                statuStr = "Gönderiliyor";
            }

            if (statu == Globals.statusPos.iade)
            {
                statuStr = "İade edildi";
            }

            if (statu == Globals.statusPos.archived)
            {
                statuStr = "Arşivlendi";
            }

            if (statu == Globals.statusPos.paperprinted)
            {
                statuStr = "Fatura basıldı";
            }

            if (statu == Globals.statusPos.waitingforgiboperation)
            {
                statuStr = "GİB Yanıtlayacak";
            }

            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                statuStr = "GİB İşlemi Başarısız";
            }
            if (statu == Globals.statusPos.accessingtocustomer)
            {
                statuStr = "Müşteriye Ulaşacak";
            }
            if (statu == Globals.statusPos.notaccessedtocustomer)
            {
                statuStr = "Müşteriye Ulaşmadı";
            }

            if (statu == Globals.statusPos.waitingforcustomer)
            {
                statuStr = "Müşteri Yanıtlayacak";
            }

            if (statu == Globals.statusPos.customeraccepted)
            {
                statuStr = "Kabul edildi";
            }

            if (statu == Globals.statusPos.customerrejected)
            {
                statuStr = "Red edildi";
            }

            if (statu == Globals.statusPos.customererror)
            {
                statuStr = "Müşteri Hata Döndü";
            }

            return statuStr;
        }

        /// <summary>
        /// Labels for operation ids on incoming invoices. sign 3, send 4 and the ERP ids have no
        /// entry and return an empty string.
        /// </summary>
        public static string giveIncStatusOprStr(int statu)
        {
            string statuStr = "";

            if (statu == Globals.statusOprIds.sendemail)
            {
                statuStr = "MailGönder";
            }

            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                statuStr = "FaturaTipiDuzenle";
            }
            if (statu == Globals.statusOprIds.forward)
            {
                statuStr = "Yönlendir";
            }

            if (statu == Globals.statusOprIds.approve)
            {
                statuStr = "Onayla";
            }

            if (statu == Globals.statusOprIds.reject)
            {
                statuStr = "Reddet";
            }

            if (statu == Globals.statusOprIds.iade)
            {
                statuStr = "İade";
            }


            if (statu == Globals.statusOprIds.archive)
            {
                statuStr = "Arşivleme";
            }


            return statuStr;
        }

        /// <summary>
        /// Labels for outgoing operation ids. Three different numbers share "Tekrar Gönder":
        /// statusPos.gibislemibasarisiz 10, statusOprIds.informerp 12 and statusPos.customererror
        /// 16, so this method also accepts some status numbers.
        /// </summary>
        public static string giveOutStatusOprStr(int statu)
        {
            string statuStr = "";
            if (statu == Globals.statusOprIds.sendemail)
            {
                statuStr = "MailGönder";
            }

            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                statuStr = "Kullanıcı atama";
            }

            if (statu == Globals.statusOprIds.forward)
            {
                statuStr = "Yönlendir";
            }

            if (statu == Globals.statusOprIds.approve)
            {
                statuStr = "Onayla";
            }

            if (statu == Globals.statusOprIds.reject)
            {
                // reject has a different label here than in the incoming method, which uses
                // "Reddet".
                statuStr = "İptal";
            }

            if (statu == Globals.statusOprIds.sign)
            {
                statuStr = "İmzala";
            }

            if (statu == Globals.statusOprIds.send)
            {
                statuStr = "Gönder";
            }

            if (statu == Globals.statusOprIds.iade)
            {
                statuStr = "İade";
            }


            if (statu == Globals.statusOprIds.archive)
            {
                statuStr = "Arşivleme";
            }

            if (statu == Globals.statusOprIds.paperprint)
            {
                statuStr = "Kağıt Fatura Bas";
            }


            if (statu == Globals.statusOprIds.signandsend)
            {
                statuStr = "Onayla ve Gönder";
            }

            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                statuStr = "Tekrar Gönder";
            }

            if (statu == Globals.statusOprIds.informerp)
            {
                statuStr = "Tekrar Gönder";
            }
            if (statu == Globals.statusPos.customererror)
            {
                statuStr = "Tekrar Gönder";
            }
            return statuStr;
        }

        /// <summary>
        /// Builds "|2|5|6|14|15|" from statusPos: rejected, iade, archived, customeraccepted and
        /// customerrejected. The pipes at both ends let a caller test for "|6|" without matching
        /// the 6 in 16.
        /// </summary>
        public static string showStatus()
        {
            return "|" +
                Globals.statusPos.rejected.ToString() + "|" +
                Globals.statusPos.iade.ToString() + "|" +
                Globals.statusPos.archived.ToString() + "|" +
                Globals.statusPos.customeraccepted.ToString() + "|" +
                Globals.statusPos.customerrejected.ToString() + "|";
        }

        /// <summary>
        /// Covers every statusPos value, plus the literal 8, which has no named member and is shown
        /// as sent. Any other number returns an empty string.
        /// </summary>
        public static string showStatusStr(int statu)
        {
            string statuStr = "";
            if (statu == Globals.statusPos.sendemail)
            {
                statuStr = "MailGönderildi";
            }

            if (statu == Globals.statusPos.missingInvoiceFields)
            {
                statuStr = "Atanmamış";
            }
            if (statu == Globals.statusPos.forward)
            {
                statuStr = "Yönlendirildi";
            }

            if (statu == Globals.statusPos.waiting)
            {
                statuStr = "Bekliyor";
            }

            if (statu == Globals.statusPos.approved)
            {
                statuStr = "Kabul Edildi";
            }

            if (statu == Globals.statusPos.rejected)
            {
                statuStr = "Reddedildi";
            }

            if (statu == Globals.statusPos.signed)
            {
                statuStr = "İmzalandı";
            }

            if (statu == Globals.statusPos.send)
            {
                statuStr = "Gönderiliyor";
            }

            if (statu == Globals.statusPos.iade)
            {
                statuStr = "İade edildi";
            }
            if (statu == Globals.statusPos.archived)
            {
                statuStr = "Arşivlendi";
            }

            if (statu == Globals.statusPos.paperprinted)
            {
                statuStr = "Fatura basıldı";
            }

            // 8 is used as a status number here, the same value as statusOprIds.signandsend.
            if (statu == 8)
            {
                statuStr = "Gönderildi";
            }

            if (statu == Globals.statusPos.waitingforgiboperation)
            {
                statuStr = "GİB Yanıtlayacak";
            }
            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                statuStr = "GİB İşlemi Başarısız";
            }
            if (statu == Globals.statusPos.accessingtocustomer)
            {
                statuStr = "Müşteriye Ulaşacak";
            }
            if (statu == Globals.statusPos.notaccessedtocustomer)
            {
                statuStr = "Müşteriye Ulaşmadı";
            }

            if (statu == Globals.statusPos.waitingforcustomer)
            {
                statuStr = "Yanıt bekliyor";
            }
            if (statu == Globals.statusPos.customeraccepted)
            {
                statuStr = "Kabul edildi";
            }
            if (statu == Globals.statusPos.customerrejected)
            {
                statuStr = "Red edildi";
            }

            if (statu == Globals.statusPos.customererror)
            {
                statuStr = "Müşteri Hata Döndü";
            }

            if (statu == Globals.statusPos.operationsuccessful)
            {
                statuStr = "İşlem Başarılı";
            }
            return statuStr;
        }

        /// <summary>
        /// Maps a status to a three-digit web-service code, with 210 as the default. For example,
        /// approved 1 gives 260, rejected 2 gives 270, signed 3 gives 230, the literal 8 gives 250,
        /// customeraccepted 14 gives 270 and customerrejected 15 gives 260. customererror 16 and
        /// operationsuccessful 20 hit no branch and keep 210. Several statuses share a code, so the
        /// mapping cannot be reversed.
        /// </summary>
        public static int getWSStatus(int statu)
        {
            int statuStr = 210;

            if (statu == Globals.statusOprIds.sendemail)
            {
                statuStr = 210;
            }

            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                statuStr = 210;
            }

            if (statu == Globals.statusOprIds.forward)
            {
                statuStr = 210;
            }

            if (statu == Globals.statusPos.waiting)
            {
                statuStr = 210;
            }

            if (statu == Globals.statusPos.approved)
            {
                statuStr = 260;
            }

            if (statu == Globals.statusPos.rejected)
            {
                statuStr = 270;
            }

            if (statu == Globals.statusPos.signed)
            {
                statuStr = 230;
            }

            if (statu == Globals.statusPos.send)
            {
                statuStr = 240;
            }

            if (statu == Globals.statusPos.iade)
            {
                statuStr = 260;
            }
            if (statu == Globals.statusPos.archived)
            {
                statuStr = 260;
            }

            if (statu == Globals.statusPos.paperprinted)
            {
                statuStr = 280;
            }

            if (statu == 8)
            {
                statuStr = 250;
            }

            if (statu == Globals.statusPos.waitingforgiboperation)
            {
                statuStr = 240;
            }
            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                statuStr = 250;
            }
            if (statu == Globals.statusPos.accessingtocustomer)
            {
                statuStr = 230;
            }
            if (statu == Globals.statusPos.notaccessedtocustomer)
            {
                statuStr = 250;
            }

            if (statu == Globals.statusPos.waitingforcustomer)
            {
                statuStr = 260;
            }
            if (statu == Globals.statusPos.customeraccepted)
            {
                statuStr = 270;
            }
            if (statu == Globals.statusPos.customerrejected)
            {
                statuStr = 260;
            }

            return statuStr;
        }


        /// <summary>
        /// Returns an empty string for every status. The parameter is not read.
        /// </summary>
        public static string giveStatusColor(int statu)
        {
            string statuClas = "";
            return statuClas;
        }

        /// <summary>
        /// Returns a style class name for each status. archived 6, the -3 and -1 statuses, and any
        /// number not listed return an empty string.
        /// </summary>
        public static string giveStatusClass(int statu)
        {
            string statuClas = "";
            if (statu == Globals.statusOprIds.missingInvoiceFields)
            {
                statuClas = "missingfield";
            }
            if (statu == Globals.statusPos.waiting)
            {
                statuClas = "new";
            }

            if (statu == Globals.statusPos.approved)
            {
                statuClas = "approved";
            }

            if (statu == Globals.statusPos.rejected)
            {
                statuClas = "rejected";
            }

            if (statu == Globals.statusPos.signed)
            {
                statuClas = "signed";
            }

            if (statu == Globals.statusPos.send)
            {
                statuClas = "sending";
            }

            if (statu == Globals.statusPos.iade)
            {
                statuClas = "iade";
            }
            if (statu == Globals.statusPos.paperprinted)
            {
                statuClas = "printed";
            }

            if (statu == 8)
            {
                statuClas = "sent";
            }

            if (statu == Globals.statusPos.waitingforgiboperation)
            {
                statuClas = "gibreply";
            }

            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                statuClas = "gibunsuccess";
            }
            if (statu == Globals.statusPos.accessingtocustomer)
            {
                statuClas = "gotocustomer";
            }
            if (statu == Globals.statusPos.notaccessedtocustomer)
            {
                statuClas = "notarrived";
            }

            if (statu == Globals.statusPos.waitingforcustomer)
            {
                statuClas = "custreply";
            }

            if (statu == Globals.statusPos.customeraccepted)
            {
                statuClas = "custaccept";
            }
            if (statu == Globals.statusPos.customerrejected)
            {
                statuClas = "custreject";
            }
            if (statu == Globals.statusPos.customererror)
            {
                statuClas = "custerror";
            }


            return statuClas;
        }

        /// <summary>
        /// Returns the ids allowed after an incoming invoice's current status, as a |a|b| list.
        /// Status 0 gives "|-1|1|2|5|" (forward, approve, reject, iade). Status 1 gives "|-1|6|".
        /// Statuses 2 and 5 give "|6|". Status -2 gives "|-2|". Status 6 and any unlisted number
        /// give an empty string.
        /// </summary>
        public static string giveIncomingAllowedStatus(int statu)
        {
            string status_ids = "";


            if (statu == -2)
            {
                status_ids = "|" +
                    Globals.statusOprIds.missingInvoiceFields + "|";
            }

            //new
            if (statu == 0)
            {
                status_ids = "|" +
                    Globals.statusOprIds.forward + "|" +
                    Globals.statusOprIds.approve + "|" +
                    Globals.statusOprIds.reject + "|"

                    + Globals.statusOprIds.iade + "|";
            }

            // approved
            if (statu == 1)
            {
                status_ids = "|" +
                Globals.statusOprIds.forward + "|" +
                Globals.statusOprIds.archive + "|";
            }

            // rejected
            if (statu == 2)
            {
                status_ids = "|" +
                Globals.statusOprIds.archive + "|";
            }

            // iade
            if (statu == 5)
            {
                status_ids = "|" +
                Globals.statusOprIds.archive + "|";
            }

            // archived
            if (statu == 6)
            {
                status_ids = "";
            }

            // Status 13 uses statusPos numbers rather than operation ids, giving "|14|15|3|5|6|".
            if (statu == 13)
            {
                status_ids = "|" +
                    Globals.statusPos.customeraccepted + "|" +
                    Globals.statusPos.customerrejected + "|" +
                    Globals.statusPos.signed + "|" +
                    Globals.statusPos.iade + "|" +
                    Globals.statusPos.archived + "|";
            }


            return status_ids;

        }
        /// <summary>
        /// Outgoing counterpart; it mixes operation ids and status numbers in one |a|b| list.
        /// Waiting 0 gives "|-1|1|2|5|8|", approved 1 gives "|-1|2|3|7|8|", and signed 3 gives
        /// "|-1|2|4|8|". A status left empty after the checks falls into the final default "|6|2|".
        /// That includes archived 6, whose branch sets "", and any number with no branch.
        /// </summary>
        public static string giveOutgoingAllowedStatus(int statu)
        {

            string status_ids = "";


            // -2 allows the -2 operation itself and rejected 2, giving "|-2|2|".
            if (statu == -2)
            {
                status_ids = "|" +
                    Globals.statusOprIds.missingInvoiceFields + "|" +
                    Globals.statusPos.rejected + "|";
            }
            //new
            if (statu == Globals.statusPos.waiting)
            {
                status_ids = "|" +
                    Globals.statusOprIds.forward + "|" +
                    Globals.statusOprIds.approve + "|" +
                    Globals.statusOprIds.reject + "|"
                     + Globals.statusOprIds.iade + "|"

                    + Globals.statusOprIds.signandsend + "|";
            }

            // approved
            if (statu == Globals.statusPos.approved)
            {
                status_ids = "|" +
                Globals.statusOprIds.forward + "|" +
                Globals.statusOprIds.reject + "|" +
                Globals.statusPos.signed + "|" +
                Globals.statusPos.paperprinted + "|"
                     + Globals.statusOprIds.signandsend + "|";

            }

            // rejected
            if (statu == Globals.statusPos.rejected)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|";
            }

            // signed
            if (statu == Globals.statusPos.signed)
            {
                status_ids = "|" +
                Globals.statusOprIds.forward + "|" +
                Globals.statusOprIds.reject + "|" +
                Globals.statusPos.send + "|"
                    + Globals.statusOprIds.signandsend + "|";
            }
            // sending
            if (statu == Globals.statusPos.send)
            {
                status_ids = "|" +
                Globals.statusOprIds.forward + "|" +
                Globals.statusOprIds.reject + "|" +
                Globals.statusPos.send + "|";
            }
            // iade
            if (statu == Globals.statusPos.iade)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|";
            }

            // archived
            if (statu == Globals.statusPos.archived)
            {
                status_ids = "";
            }

            // paperprinted
            if (statu == Globals.statusPos.paperprinted)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|";
            }
            // basarisiz
            if (statu == Globals.statusPos.gibislemibasarisiz)
            {
                // A failed GİB operation, like customererror below, may be archived or rejected:
                // "|6|2|".
                status_ids = "|" +
                    Globals.statusPos.archived + "|" +
                    Globals.statusOprIds.reject + "|";
            }

            // customeraccepted
            if (statu == Globals.statusPos.customeraccepted)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|";
            }

            // customerrejected
            if (statu == Globals.statusPos.customerrejected)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|";
            }

            // customererror
            if (statu == Globals.statusPos.customererror)
            {
                status_ids = "|" +
                Globals.statusPos.archived + "|" +
                    Globals.statusOprIds.reject + "|";
            }

            // 17 has no named member. It gets the archive-only list "|6|".
            if (statu == 17)
            {
                status_ids = "|" +
                      Globals.statusPos.archived + "|";
            }

            // Runs last and replaces any empty result, so this method never returns an empty list.
            if (status_ids == "")
            {
                status_ids = "|" +
                    Globals.statusPos.archived + "|" +
                    Globals.statusOprIds.reject + "|";
            }

            return status_ids;


        }


        /// <summary>
        /// Maps a status to the role codes whose buttons apply, taken from roleEnum. -2 gives
        /// "|OUTATAMA|", 2 gives "|OUTAPR|OUTAPRSND|", and 8 gives "|OUTAPRSND|". Status 6 uses the
        /// literal "|OUTARSIV|", which has no roleEnum member. Statuses 0, -3 and anything above 8
        /// return an empty string.
        /// </summary>
        public static string giveOutgoingAllowedButtons(int statu)
        {
            string button_codes = "";


            if (statu == -2)
            {
                button_codes = "|" +
                    Globals.roleEnum.outatama + "|";
            }

            if (statu == -1)
            {
                button_codes = "|" +
                    Globals.roleEnum.outfrwd + "|";
            }

            if (statu == 1)
            {
                button_codes = "|" +
                Globals.roleEnum.outapr + "|";
            }

            if (statu == 2)
            {
                button_codes = "|" +
                Globals.roleEnum.outapr + "|" +
                Globals.roleEnum.outaprsnd + "|";
            }

            if (statu == 3)
            {
                button_codes = "|" +
                Globals.roleEnum.outsign + "|";
            }

            if (statu == 4)
            {
                button_codes = "|" +
                Globals.roleEnum.outsend + "|";
            }

            if (statu == 5)
            {
                button_codes = "|" +
                Globals.roleEnum.outapr + "|";
            }

            if (statu == 6)
            {
                button_codes = "|OUTARSIV|";
            }

            if (statu == 7)
            {
                button_codes = "|" +
                Globals.roleEnum.outfatprnt + "|";
            }

            if (statu == 8)
            {
                button_codes = "|" +
                Globals.roleEnum.outaprsnd + "|";
            }


            return button_codes;

        }

        /// <summary>
        /// A new list on each call, so callers may add or remove entries.
        /// </summary>
        public static List<string> getMusteriTipiList()
        {

            return (new List<string>(new[] { "Kurumsal", "Bireysel" }));
        }


        /// <summary>
        /// A new list on each call, like getMusteriTipiList.
        /// </summary>
        public static List<string> getKurumTipiList()
        {

            return (new List<string>(new[] { "Özel", "Kamu" }));
        }

        /// <summary>
        /// Reads active signing methods (active == 1) from a fresh context. ToList loads the rows
        /// before the method returns.
        /// </summary>
        public static List<elbelia.data.Context.imzalamaYontemi> getImzalamaYontemiList()
        {
            var db = torbeniaEntitiesDBContext();
            return db.imzalamaYontemi.Where(t => t.active == 1).ToList();
        }
        /// <summary>
        /// The active flag here is the string "Y", unlike the numeric 1 used for imzalamaYontemi.
        /// </summary>
        public static List<elbelia.data.Context.countrycode> getCountryList()
        {
            var db = torbeniaEntitiesDBContext();
            return db.countrycode.Where(t => t.active == "Y").ToList();
        }


        public static List<elbelia.data.Context.citycode> getCityList()
        {
            var db = torbeniaEntitiesDBContext();
            return db.citycode.Where(t => t.active == "Y").ToList();
        }


        /// <summary>
        /// Filters counties by exact city code and active "Y". An unknown code gives an empty list.
        /// </summary>
        public static List<elbelia.data.Context.countycode> getCountyList(string citycode)
        {
            var db = torbeniaEntitiesDBContext();
            return db.countycode.Where(t => t.citycode == citycode && t.active == "Y").ToList();
        }


        /// <summary>
        /// Envelope type strings. bilinmiyor is the value for a type that could not be determined,
        /// and it is the same text as gibEnvelopeElementType.bilinmiyor.
        /// </summary>
        public static class gibEnvelopeType
        {
            /// <summary>
            /// belge zarfı
            /// </summary>
            public static string belge
            {
                get { return "SENDERENVELOPE"; }
            }

            /// <summary>
            /// sistem yaniti
            /// </summary>
            public static string sistemyaniti
            {
                get { return "SYSTEMENVELOPE"; }
            }

            /// <summary>
            /// uygulama yaniti
            /// </summary>
            public static string uygulamayaniti
            {
                get { return "POSTBOXENVELOPE"; }
            }

            /// <summary>
            /// kullanici işlemi
            /// </summary>
            public static string kullaniciislemi
            {
                get { return "USERENVELOPE"; }
            }


            public static string bilinmiyor
            {
                get { return "BELIRLENEMEDI"; }
            }
        }

        /// <summary>
        /// Names of the element types an envelope can carry, compared as exact upper-case text.
        /// </summary>
        public static class gibEnvelopeElementType
        {
            public static string faturabelgesi
            {
                get { return "INVOICE"; }
            }



            public static string yanit
            {
                get { return "APPLICATIONRESPONSE"; }
            }

            public static string kullaniciacma
            {
                get { return "PROCESSUSERACCOUNT"; }
            }

            public static string kullanicisilme
            {
                get { return "CANCELUSERACCOUNT"; }
            }

            public static string bilinmiyor
            {
                get { return "BELIRLENEMEDI"; }
            }
        }

        /// <summary>
        /// SATIS and IADE are the texts that getGibInvoiceTypeId turns into 1 and 2.
        /// </summary>
        public static class gibInvoiceType
        {
            public static string satis
            {
                get { return "SATIS"; }
            }

            public static string iade
            {
                get { return "IADE"; }
            }


        }

        /// <summary>
        /// TEMELFATURA and TICARIFATURA are the texts that getGibInvoiceProfileTypeId turns into 1
        /// and 2.
        /// </summary>
        public static class gibInvoiceProfileType
        {
            /// <summary>
            /// temelfatura
            /// </summary>
            public static string temelfatura
            {
                get { return "TEMELFATURA"; }
            }

            /// <summary>
            /// ticarifatura
            /// </summary>
            public static string ticarifatura
            {
                get { return "TICARIFATURA"; }
            }

        }


        /// <summary>
        /// The numbers equal the matching statusPos members: 13 waitingforcustomer, 5 iade, 14 and
        /// 15. A cast between this enum and those ints keeps the meaning. Members are declared out
        /// of numeric order.
        /// </summary>
        public enum GIBIncomingInvoiceStatus
        {
            /// <summary>
            /// Yanıt bekliyor
            /// </summary>
            [EnumDescription("Yanıt bekliyor")] WaitingResponse = 13,

            /// <summary>
            /// İade edildi
            /// </summary>
            [EnumDescription("İade edildi")] ReturnedBack = 5,

            [EnumDescription("Kabul edildi")] CustomerAccepted = 14,
            [EnumDescription("Red edildi")] CustomerRejected = 15,

        }


        /// <summary>
        /// Values 4, 5 and 9 to 16 match statusPos members of the same meaning. Values 1 to 3
        /// (Confirming, Signing, Enveloping) do not: statusPos uses 1, 2 and 3 for approved,
        /// rejected and signed. Only convert by value outside that range.
        /// </summary>
        public enum GIBOutgoingInvoiceStatus
        {
            /// <summary>
            /// Gönderin
            /// </summary>
            [EnumDescription("Gönderin")] New = 0,

            /// <summary>
            /// Seri no alıyor
            /// </summary>
            [EnumDescription("Serino alıyor..")] Confirming = 1,

            /// <summary>
            /// İmzalıyor
            /// </summary>
            [EnumDescription("İmza yapılıyor..")] Signing = 2,

            /// <summary>
            /// Zarflıyor
            /// </summary>
            [EnumDescription("Zarflama yapılıyor..")] Enveloping = 3,

            /// <summary>
            /// Gönderiliyor
            /// </summary>
            [EnumDescription("Gönderiliyor..")] Sending = 4,

            /// <summary>
            /// İade Edildi
            /// </summary>
            [EnumDescription("İade edildi")] ReturnedBack = 5,

            [EnumDescription("GİBden yanıt bekliyor..")] WaitingForGib = 9,

            [EnumDescription("GİB işlemi başarısız")] ErrorReceivedFromGIB = 10,

            [EnumDescription("Müşteriye ulaşıyor..")] AccessingToCustomer = 11,

            [EnumDescription("Müşteriye ulaşamadı")] FailedAccessingToCustomer = 12,

            [EnumDescription("Yanıt bekliyor..")] WaitingResponseFromCustomer = 13,

            [EnumDescription("Kabul edildi")] CustomerAccepted = 14,

            [EnumDescription("Red edildi")] CustomerRejected = 15,

            [EnumDescription("Müşteri hata döndü")] ErrorReceivedFromCustomer = 16,

        }




          /// <summary>
          /// True only when the appSetting "loopback" is exactly "1". A missing key makes Equals
          /// run on null; the exception is caught and the result is false.
          /// </summary>
          public static bool isLoopbackTest
        {
            get
            {
                bool loopbackTest = false;

                try
                {
                    if (ConfigurationManager.AppSettings["loopback"].Equals("1"))
                    {
                        loopbackTest = true;
                    }
                }
                catch
                { }
                return loopbackTest;
            }
        }

    /// <summary>
    /// Looks for three letters or digits, then 20 and two more digits, then nine digits: 16
    /// characters in all, for example "ABC2000000000001". The pattern has no ^ or $ anchors, so a
    /// longer string that contains such a run anywhere also passes. Null input throws from
    /// Regex.Match.
    /// </summary>
    public static bool isValidGIBInvoiceNoFormat(string gibfaturano)
        {
            bool isok = false;

            Match match = Regex.Match(gibfaturano, "([A-Za-z0-9]{3})(20[0-9]{2})([0-9]{9})", RegexOptions.IgnoreCase);

            if (match.Success && match.Groups.Count == 4)
            {
                isok = true;
            }

            return isok;
        }


        /// <summary>
        /// Lists each failing entity with its type and state, then each property error as
        /// name:message. It then adds the entity serialized with ToJSONString, with a line break
        /// after every comma; commas inside values are broken too.
        /// </summary>
        private static String getDbEntityValidationException(DbEntityValidationException ex)
        {
            StringBuilder errors = new StringBuilder();
            foreach (var eve in ex.EntityValidationErrors)
            {
                errors.AppendLine(String.Format("Entity of type {0} in state {1} has the following validation errors:",
                    eve.Entry.Entity.GetType().Name, eve.Entry.State));
                foreach (var ve in eve.ValidationErrors)
                {
                    errors.AppendLine(String.Format("{0}:{1}", ve.PropertyName, ve.ErrorMessage));
                }
                errors.AppendLine();
                errors.AppendLine("Entity column values (JSon formatted): " + eve.Entry.Entity.ToJSONString().Replace(",", "," + Environment.NewLine));
            }

            return errors.ToString();
        }

        /// <summary>
        /// Same layout for a DbUpdateException, built from its Entries. There are no per-property
        /// errors, only type, state and the serialized entity.
        /// </summary>
        public static string getDbUpdateException(DbUpdateException ex)
        {
            StringBuilder errors = new StringBuilder();
            foreach (var eve in ex.Entries)
            {
                errors.AppendLine(String.Format("Entity of type {0} in state {1} has the following validation errors:",
                    eve.Entity.GetType().Name, eve.State));

                errors.AppendLine("Entity column values (JSon formatted): " + eve.Entity.ToJSONString().Replace(",", "," + Environment.NewLine));
            }

            return errors.ToString();
        }


        /// <summary>
        /// Writes one NLog error entry for ex and its inner exceptions and returns the innermost
        /// exception's Message for display. DbEntityValidationException and DbUpdateException get
        /// extra entity details. If ex is null, reading Message on the null reference fails; the
        /// catch branch then logs that and returns a fixed message. The method does not rethrow.
        /// </summary>
        public static string logExceptions(Exception ex, int userid = 0)
        {
            StringBuilder lastError = new StringBuilder();

            try
            {

                Exception exception = ex;
                lastError.AppendLine();
                lastError.AppendLine("==========================================================================");

                // Walks InnerException links down to the last one and leaves exception on the
                // innermost, which the return uses. If an outer exception wraps a SqlException,
                // the caller gets the SqlException message.
                while (exception != null)
                {
                    lastError.AppendLine(ex.ToString());
                    lastError.AppendLine();
                    lastError.AppendLine("------------------------------------------------------------------------");

                    if (exception.InnerException == null)
                        break;
                    else
                        exception = exception.InnerException;
                }


                // Checks the type of the outer exception only. An entity validation error wrapped
                // inside another exception gets no entity details.
                if (ex is DbEntityValidationException)
                {
                    DbEntityValidationException entityEX = (DbEntityValidationException)ex;
                    lastError.AppendLine("DbEntityValidationException details:" + getDbEntityValidationException(entityEX));
                    lastError.AppendLine("------------------------------------------------------------------------");

                }
                else if (ex is DbUpdateException)
                {
                    DbUpdateException dbEX = (DbUpdateException)ex;
                    lastError.AppendLine("DbEntityValidationException details:" + getDbUpdateException(dbEX));
                    lastError.AppendLine("------------------------------------------------------------------------");

                }

                // The whole text goes out as one entry tagged EX, so one call produces one log
                // record.
                logger.Error(Logging.logPattern, "EX", "LogException", lastError.ToString());

                return exception.Message;
            }
            catch (Exception exc)
            {
                logger.Error(Logging.logPattern, "EX", "logexception hata yakalarken hata oluştu", exc.ToString());
                return "logexception hata yakalarken hata oluştu";
            }
        }


        /// <summary>
        /// Sends one HTML mail using SMTP settings from appSettings: emailHost, emailPort,
        /// credentialsUser, credentialsPass, EnableSsl and UseDefaultCredentials. An empty sender
        /// falls back to credentialsUser. If the sender, subject or body is empty, or there are no
        /// receivers, nothing is sent and no error is raised. SMTP failures are logged and
        /// swallowed. An invalid address fails in MailAddress or To.Add, before the try, and
        /// reaches the caller.
        /// </summary>
        public static void sendEmail(string emailSender, string[] emailReceivers, string emailSubject, string emailBody)
        {
            if (String.IsNullOrEmpty(emailSender))
            {
                emailSender = System.Configuration.ConfigurationManager.AppSettings["credentialsUser"];
            }
            // This check runs after the fallback, so an empty sender with no credentialsUser
            // setting sends nothing.
            if (!String.IsNullOrEmpty(emailSender) && !String.IsNullOrEmpty(emailSubject) && !String.IsNullOrEmpty(emailBody) && emailReceivers != null && emailReceivers.Length > 0)
            {


                MailMessage mailMessage = new MailMessage();

                mailMessage.From = new MailAddress(emailSender);
                // Each receiver string goes through To.Add, which also accepts several
                // comma-separated addresses in one entry.
                for (int a = 0; a < emailReceivers.Length; a++)
                {
                    mailMessage.To.Add(emailReceivers[a]);
                }


                mailMessage.Subject = emailSubject;
                mailMessage.IsBodyHtml = true;
                // Newlines become <br/> because the body is sent as HTML. Only Environment.NewLine
                // sequences are replaced, so a lone line feed on a system where NewLine is CR LF
                // stays as it is.
                mailMessage.Body = emailBody.Replace(Environment.NewLine, "<br/>");

                try
                {
                    // Convert.ToInt32 of a missing setting gives 0. A non-numeric value throws and
                    // is logged by the catch below.
                    int port = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["emailPort"]);
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(System.Configuration.ConfigurationManager.AppSettings["emailHost"], port);

                    smtp.Credentials = new NetworkCredential(
                        System.Configuration.ConfigurationManager.AppSettings["credentialsUser"],
                        System.Configuration.ConfigurationManager.AppSettings["credentialsPass"]);

                    // SSL is on when EnableSsl is absent or empty. A value that is present must
                    // parse as a bool, or the send is abandoned and logged.
                    if (!String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EnableSsl"]))
                    {
                        smtp.EnableSsl = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["EnableSsl"]);
                    }
                    else
                    {
                        smtp.EnableSsl = true;
                    }

                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                    // Only a value that parses as true changes anything. Setting
                    // UseDefaultCredentials to true on SmtpClient replaces the credentials
                    // assigned above with the process's default credentials.
                    if (!String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["UseDefaultCredentials"]))
                    {
                        if (Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["UseDefaultCredentials"]))
                        {
                            smtp.UseDefaultCredentials = true;
                        }
                    }

                    smtp.Send(mailMessage);
                }
                catch (Exception exc)
                {
                    Globals.logExceptions(exc);
                }

            }
        }

        /// <summary>
        /// Takes the UTF-8 bytes of the text, then Base64-encodes them. Null input throws from
        /// GetBytes.
        /// </summary>
        public static string Base64Encode(string utf8string)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(utf8string);
            return System.Convert.ToBase64String(plainTextBytes);
        }


        /// <summary>
        /// Base64-encodes the given bytes as they are; nothing checks that they are UTF-8.
        /// </summary>
        public static string Base64Encode(byte[] utf8bytes)
        {
            return System.Convert.ToBase64String(utf8bytes);
        }

        /// <summary>
        /// Inverse of Base64Encode(string). Malformed Base64 throws FormatException.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Despite the name, no Base64 step is done: the bytes are read directly as UTF-8 text.
        /// Pass raw UTF-8, not Base64 characters.
        /// </summary>
        public static string Base64Decode(byte[] base64EncodedUTF8Bytes)
        {
            return System.Text.Encoding.UTF8.GetString(base64EncodedUTF8Bytes);
        }


        /// <summary>
        /// Produces JSON with type names (objectToBytes), then Base64; bas64ToObject reverses it. A
        /// null object gives null bytes, and Convert.ToBase64String then throws.
        /// </summary>
        public static string objectToBase64(object inputObject)
        {
            return Base64Encode(objectToBytes(inputObject));
        }

        /// <summary>
        /// Serializes with TypeNameHandling.All, so each object carries a $type entry with its full
        /// assembly-qualified name. Null input returns null.
        /// </summary>
        public static byte[] objectToBytes(object inputObject)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.All,
                TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Full
            };

            byte[] retval = null;
            if (inputObject != null)
            {
                var jsonstring = JsonConvert.SerializeObject(inputObject, settings);
                retval = Encoding.UTF8.GetBytes(jsonstring);
            }

            return retval;
        }

        /// <summary>
        /// Decodes Base64 to a string, turns it back into UTF-8 bytes and deserializes into T. The
        /// return type is object, so callers cast it to T.
        /// </summary>
        public static object bas64ToObject<T>(string inputBase64String)
        {
            var plainString = Base64Decode(inputBase64String);
            return bytesToObject<T>(System.Text.Encoding.UTF8.GetBytes(plainString));
        }

        /// <summary>
        /// Null bytes give null. Otherwise the UTF-8 text is deserialized into T; with
        /// TypeNameHandling.None the target type comes from T.
        /// </summary>
        public static object bytesToObject<T>(byte[] inputBytes)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None
            };
            object retval = null;
            if (inputBytes != null)
            {
                retval = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(inputBytes), settings);
            }



            return retval;
        }


        /// <summary>
        /// Loads an invoice XML and, unless a ds:Signature element already exists, adds a
        /// ds:Signature skeleton under the first ext:UBLExtensions, ext:UBLExtension,
        /// ext:ExtensionContent path. The skeleton has SignedInfo, two References and a
        /// SignatureValue. The result carries the XmlDocument in returnedValue. Any exception is
        /// logged and becomes an error on the result instead of being thrown.
        /// </summary>
        public static result addDsSignatureToXml(byte[] inxmlApprovedByteArray)
        {
            result retval = new result();

            try
            {
                XmlDocument approvedXmlDoc = new XmlDocument();
                approvedXmlDoc.XmlResolver = null;
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);

                XmlElement checkSignatureXMl = null;
                try
                {
                    // GetElementsByTagName matches the qualified name. A signature written with a
                    // prefix other than ds is not found, and a second signature would be added.
                    checkSignatureXMl = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Signature").Item(0);
                }
                catch
                { }

                // If a signature already exists, the document is returned untouched.
                if (checkSignatureXMl != null)
                {
                    retval.returnedValue = approvedXmlDoc;
                    return retval;
                }

                Dictionary<string, string> ns = new Dictionary<string, string>();

                XmlNamespaceManager xmlns = new XmlNamespaceManager(approvedXmlDoc.NameTable);

                // These prefixes serve the XPath lookups below. The ds URI is also used directly
                // when the signature elements are created.
                ns.Add("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                ns.Add("ccts", "urn:un:unece:uncefact:documentation:2");
                ns.Add("oa", "http://www.openapplications.org/oagis/9");
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                ns.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                ns.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                ns.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                ns.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");

                foreach (KeyValuePair<string, string> nsitem in ns)
                {
                    xmlns.AddNamespace(nsitem.Key, nsitem.Value);
                }

                // Requires the root to be Invoice in the UBL Invoice-2 namespace. Otherwise the
                // first SelectSingleNode returns null, the chained call throws, and the catch
                // reports an error.
                XmlNode senderPartyNode =
                    approvedXmlDoc.SelectSingleNode("/dummy:Invoice", xmlns)
                    .SelectSingleNode("cbc:ProfileID", xmlns);



                // Takes the first UBLExtensions, its first UBLExtension and that one's first
                // ExtensionContent. If any step is missing, it yields null, the next call throws,
                // and the error path runs.
                XmlElement EXT = (XmlElement)((XmlElement)((XmlElement)approvedXmlDoc.GetElementsByTagName("ext:UBLExtensions").Item(0)).GetElementsByTagName("ext:UBLExtension").Item(0)).GetElementsByTagName("ext:ExtensionContent").Item(0);

                XmlElement UBLVersionNode = (XmlElement)approvedXmlDoc.GetElementsByTagName("cbc:UBLVersionID").Item(0);
                XmlElement CustomizationIDNode = (XmlElement)approvedXmlDoc.GetElementsByTagName("cbc:CustomizationID").Item(0);

                XmlElement Signature = approvedXmlDoc.CreateElement("ds", "Signature", ns["ds"]);
                // The Id is the fixed "Signature_xxx" for every document.
                Signature.SetAttribute("Id", "Signature_xxx");


                EXT.AppendChild(Signature);

                //ds:SignedInfo

                XmlElement SignedInfo = approvedXmlDoc.CreateElement("ds", "SignedInfo", ns["ds"]);
                Signature.AppendChild(SignedInfo);

                XmlElement CanonicalizationMethod = approvedXmlDoc.CreateElement("ds", "CanonicalizationMethod", ns["ds"]);
                // Canonicalization is inclusive C14N with comments. The signature method is
                // RSA-SHA1, while both digests are declared as SHA-256.
                CanonicalizationMethod.SetAttribute("Algorithm", "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments");
                SignedInfo.AppendChild(CanonicalizationMethod);

                XmlElement SignatureMethod = approvedXmlDoc.CreateElement("ds", "SignatureMethod", ns["ds"]);
                SignatureMethod.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#rsa-sha1");
                SignedInfo.AppendChild(SignatureMethod);

                XmlElement Reference = approvedXmlDoc.CreateElement("ds", "Reference", ns["ds"]);
                // An empty URI references the whole document. The enveloped-signature transform
                // below removes the Signature element itself from what that digest covers.
                Reference.SetAttribute("URI", "");
                SignedInfo.AppendChild(Reference);

                XmlElement Transforms = approvedXmlDoc.CreateElement("ds", "Transforms", ns["ds"]);
                Reference.AppendChild(Transforms);

                XmlElement Transform = approvedXmlDoc.CreateElement("ds", "Transform", ns["ds"]);
                Transform.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#enveloped-signature");
                Transforms.AppendChild(Transform);

                XmlElement DigestMethod = approvedXmlDoc.CreateElement("ds", "DigestMethod", ns["ds"]);
                DigestMethod.SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
                Reference.AppendChild(DigestMethod);

                XmlElement DigestValue = approvedXmlDoc.CreateElement("ds", "DigestValue", ns["ds"]);
                // DigestValue is a fixed literal, the same for every document and for both
                // references. Nothing here computes it from the content.
                DigestValue.InnerText = "z5CnvcP2ZDEzi+UbGWGcUuPbIWFEfT3o6ORtZTtGAD0=";
                Reference.AppendChild(DigestValue);

                Reference = approvedXmlDoc.CreateElement("ds", "Reference", ns["ds"]);
                // The second reference points to the element whose Id is SignedProperties and
                // declares it with the XAdES SignedProperties type.
                Reference.SetAttribute("Type", "http://uri.etsi.org/01903/v1.3.2#SignedProperties");
                Reference.SetAttribute("URI", "#SignedProperties");
                SignedInfo.AppendChild(Reference);


                DigestMethod = approvedXmlDoc.CreateElement("ds", "DigestMethod", ns["ds"]);
                DigestMethod.SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
                Reference.AppendChild(DigestMethod);

                DigestValue = approvedXmlDoc.CreateElement("ds", "DigestValue", ns["ds"]);
                DigestValue.InnerText = "z5CnvcP2ZDEzi+UbGWGcUuPbIWFEfT3o6ORtZTtGAD0=";
                Reference.AppendChild(DigestValue);




                XmlElement SignatureValue = approvedXmlDoc.CreateElement("ds", "SignatureValue", ns["ds"]);
                // SignatureValue is also a fixed literal and is not computed from SignedInfo.
                SignatureValue.InnerText = "eZHd0CFlS/cwsW2b+MlGyIsqixJDUrGmjpD2XGDm4WVTBc06LneQ+pZlJosmKaAUfE3aCr7mD4MwuMsKn5dbreD6UmYKxop6A3O9vxFJeI5/AEu8CK/rH6oglJEa/65NbXar67hm2tfUASCWUTKnkrPaL8v3DL4CQhJiSSHU9ElL8u6I+grC0ObF7sroduuEviS+Hjs/TM284u4aFNaHO1fzHD57TkvxUgeMlkyhpY2wSf3F3rhc960nDvS3KE7gYoRompJ3dqRujtvRNXvytcWCUuzrOb46v648TaJdEnMQrmE9yovFuqlVa0S9tBscvABOpTavwRJ20+XhlTX87w==";
                Signature.AppendChild(SignatureValue);





                retval.returnedValue = approvedXmlDoc;
                return retval;
            }
            catch (Exception exc)
            {
                // The message returned by logExceptions, which is the innermost exception's text,
                // becomes the error on the result.
                string errorstr = Globals.logExceptions(exc);
                retval.addError(errorstr);
                return retval;
            }

        }


        /// <summary>
        /// Prepares a signature area inside the element named by path. path is a tag name matched
        /// by qualified name, not an XPath. The method first makes sure an oa:Signature exists,
        /// creating one under path if needed. If imzasira is 1 or no ds:Signature exists yet, it
        /// returns at that point. Otherwise it adds whichever of SignedInfo,
        /// CanonicalizationMethod, SignatureMethod, Reference and Transforms/Transform are absent.
        /// </summary>
        public static result addDsSignatureToUserXml(byte[] inxmlApprovedByteArray, string path, int imzasira = 1)
        {
            result retval = new result();

            try
            {
                XmlDocument approvedXmlDoc = new XmlDocument();
                approvedXmlDoc.XmlResolver = null;
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);

                Dictionary<string, string> ns = new Dictionary<string, string>();

                XmlNamespaceManager xmlns = new XmlNamespaceManager(approvedXmlDoc.NameTable);

                ns.Add("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                ns.Add("ccts", "urn:un:unece:uncefact:documentation:2");
                ns.Add("oa", "http://www.openapplications.org/oagis/9");
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                ns.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                ns.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                ns.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                ns.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");

                foreach (KeyValuePair<string, string> nsitem in ns)
                {
                    xmlns.AddNamespace(nsitem.Key, nsitem.Value);
                }


                XmlNode signpathNode = (XmlElement)approvedXmlDoc.GetElementsByTagName(path).Item(0);
                // A missing element gives an error whose text is path followed directly by
                // "bilgisi bulunamadı", with no space between.
                if (signpathNode == null)
                {
                    retval.addError(path + "bilgisi bulunamadı");
                    return retval;
                }

                XmlElement Signature = null;
                try
                {
                    // An oa:Signature anywhere in the document counts, not only one under path. A
                    // new one is appended to the path element only when none exists.
                    Signature = (XmlElement)approvedXmlDoc.GetElementsByTagName("oa:Signature").Item(0);
                }
                catch
                {

                }
                if (Signature == null)
                {
                    Signature = approvedXmlDoc.CreateElement("oa", "Signature", ns["oa"]);
                    signpathNode.AppendChild(Signature);
                }

                //ds:Signature
                XmlElement dsSignature = null;
                try
                {
                    dsSignature = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Signature").Item(0);
                }
                catch
                {

                }
                // Returns early for the first signer (imzasira 1) or when no ds:Signature is
                // present. An oa:Signature added above stays in the returned document.
                if (dsSignature == null || imzasira == 1)
                {
                    retval.returnedValue = approvedXmlDoc;
                    return retval;
                }

                //ds:SignedInfo
                XmlElement SignedInfo = null;
                try
                {
                    // Each lookup below takes the first matching element in the whole document. An
                    // existing element elsewhere, for example in another signature, stops a new
                    // one from being created here.
                    SignedInfo = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:SignedInfo").Item(0);
                }
                catch
                {

                }
                if (SignedInfo == null)
                {
                    SignedInfo = approvedXmlDoc.CreateElement("ds", "SignedInfo", ns["ds"]);
                    dsSignature.AppendChild(SignedInfo);
                }

                //ds:CanonicalizationMethod
                XmlElement CanonicalizationMethod = null;
                try
                {
                    CanonicalizationMethod = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:CanonicalizationMethod").Item(0);
                }
                catch
                {

                }
                if (CanonicalizationMethod == null)
                {
                    CanonicalizationMethod = approvedXmlDoc.CreateElement("ds", "CanonicalizationMethod", ns["ds"]);
                    CanonicalizationMethod.SetAttribute("Algorithm", "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments");
                    SignedInfo.AppendChild(CanonicalizationMethod);
                }

                //ds:SignatureMethod
                XmlElement SignatureMethod = null;
                try
                {
                    SignatureMethod = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:SignatureMethod").Item(0);
                }
                catch
                {

                }
                if (SignatureMethod == null)
                {
                    SignatureMethod = approvedXmlDoc.CreateElement("ds", "SignatureMethod", ns["ds"]);
                    SignatureMethod.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#rsa-sha1");
                    SignedInfo.AppendChild(SignatureMethod);
                }

                XmlElement Reference = null;
                try
                {
                    Reference = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Reference").Item(0);
                }
                catch
                {

                }
                if (Reference == null)
                {
                    Reference = approvedXmlDoc.CreateElement("ds", "Reference", ns["ds"]);
                    // A new Reference gets an empty URI, meaning the whole document, as in
                    // addDsSignatureToXml.
                    Reference.SetAttribute("URI", "");
                    SignedInfo.AppendChild(Reference);
                }

                XmlElement Transforms = null;
                try
                {
                    Transforms = (XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Transforms").Item(0);
                }
                catch
                {

                }
                if (Transforms == null)
                {
                    // Transform is created only together with a new Transforms. An existing
                    // Transforms is left as it is.
                    Transforms = approvedXmlDoc.CreateElement("ds", "Transforms", ns["ds"]);
                    Reference.AppendChild(Transforms);

                    XmlElement Transform = approvedXmlDoc.CreateElement("ds", "Transform", ns["ds"]);
                    Transform.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#enveloped-signature");
                    Transforms.AppendChild(Transform);
                }



                retval.returnedValue = approvedXmlDoc;
                return retval;
            }
            catch (Exception exc)
            {
                string errorstr = Globals.logExceptions(exc);
                retval.addError(errorstr);
                return retval;
            }

        }




        /// <summary>
        /// Builds a cac:Signature block: the signer id, a SignatoryParty with identification and
        /// postal address, and a DigitalSignatureAttachment reference. It inserts the block as a
        /// child of the root, before the node that path selects. If a cac:Signature already exists
        /// anywhere, the document is returned unchanged.
        /// </summary>
        public static result addSignatoryPartyToXml(byte[] inxmlApprovedByteArray, Dictionary<string, string> parameters, string path)
        {
            result retval = new result();

            try
            {
                XmlDocument approvedXmlDoc = new XmlDocument();
                approvedXmlDoc.XmlResolver = null;
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);




                XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(approvedXmlDoc.NameTable);

                nameSpaceManager.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                nameSpaceManager.AddNamespace("sh", "http://www.hr-xml.org/3");
                nameSpaceManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nameSpaceManager.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nameSpaceManager.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nameSpaceManager.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nameSpaceManager.AddNamespace("oa", "http://www.openapplications.org/oagis/9");
                nameSpaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nameSpaceManager.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nameSpaceManager.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nameSpaceManager.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nameSpaceManager.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nameSpaceManager.AddNamespace("ef", "http://www.efatura.gov.tr/package-namespace");
                nameSpaceManager.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");


                XmlElement checkSignatureXMl = null;
                try
                {
                    checkSignatureXMl = (XmlElement)approvedXmlDoc.GetElementsByTagName("cac:Signature").Item(0);
                }
                catch (Exception)
                {
                }
                if (checkSignatureXMl != null)
                {
                    retval.returnedValue = approvedXmlDoc;
                    return retval;
                }


                System.Xml.XmlElement root = approvedXmlDoc.DocumentElement;



                // parameters must contain vkntckn, address and country. A missing key throws
                // KeyNotFoundException, which the catch turns into an error result.
                string vkntckn = parameters["vkntckn"];
                string address = parameters["address"];
                string country = parameters["country"];


                // The block is built detached from the document and attached only at the end, once
                // the target node has been found.
                XmlNode xnSignature = approvedXmlDoc.CreateElement("cac", "Signature", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");


                XmlElement xeID = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeID.SetAttribute("schemeID", "VKN_TCKN");
                xeID.InnerText = vkntckn;
                xnSignature.AppendChild(xeID);


                XmlNode xnSignatoryParty = approvedXmlDoc.CreateElement("cac", "SignatoryParty", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignature.AppendChild(xnSignatoryParty);


                XmlElement xePartyIdentification = approvedXmlDoc.CreateElement("cac", "PartyIdentification", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignatoryParty.AppendChild(xePartyIdentification);

                xeID = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // Values longer than 10 characters are marked TCKN, others VKN: an 11-digit value
                // gives TCKN, a 10-digit value gives VKN.
                xeID.SetAttribute("schemeID", vkntckn.Length > 10 ? "TCKN" : "VKN");
                xeID.InnerText = vkntckn;
                xePartyIdentification.AppendChild(xeID);



                XmlElement xePostalAddress = approvedXmlDoc.CreateElement("cac", "PostalAddress", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignatoryParty.AppendChild(xePostalAddress);

                XmlElement xeBuildingName = approvedXmlDoc.CreateElement("cbc", "BuildingName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeBuildingName.InnerText = address;
                xePostalAddress.AppendChild(xeBuildingName);

                // CitySubdivisionName and CityName are added with no text.
                XmlElement xeCitySubdivisionName = approvedXmlDoc.CreateElement("cbc", "CitySubdivisionName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xePostalAddress.AppendChild(xeCitySubdivisionName);

                XmlElement xeCityName = approvedXmlDoc.CreateElement("cbc", "CityName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xePostalAddress.AppendChild(xeCityName);

                XmlElement xeCountry = approvedXmlDoc.CreateElement("cac", "Country", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xePostalAddress.AppendChild(xeCountry);

                XmlElement xeCountryName = approvedXmlDoc.CreateElement("cbc", "Name", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeCountryName.InnerText = country;
                xeCountry.AppendChild(xeCountryName);




                XmlNode xnDigitalSignatureAttachment = approvedXmlDoc.CreateElement("cac", "DigitalSignatureAttachment", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignature.AppendChild(xnDigitalSignatureAttachment);

                XmlNode xnExternalReference = approvedXmlDoc.CreateElement("cac", "ExternalReference", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnDigitalSignatureAttachment.AppendChild(xnExternalReference);

                XmlNode xnURI = approvedXmlDoc.CreateElement("cbc", "URI", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // Uses the first cbc:ID in the document. The new block is not attached yet, so its
                // own IDs are not counted. A document with no cbc:ID throws here and ends in the
                // error path. If the first ID is ABC2000000000001, the URI is
                // #Signature_ABC2000000000001.
                xnURI.InnerText = "#Signature_" + approvedXmlDoc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                xnExternalReference.AppendChild(xnURI);


                // path is an XPath evaluated from the root with the prefixes registered above, for
                // example "cac:AccountingSupplierParty".
                XmlNode signpathNode = root.SelectSingleNode(path, nameSpaceManager);
                if (signpathNode == null)
                {
                    retval.addError(path + "bilgisi bulunamadı");
                    return retval;
                }

                // InsertBefore needs the selected node to be a direct child of the root. A deeper
                // match throws ArgumentException, and the catch returns an error without inserting
                // the block.
                root.InsertBefore(xnSignature, signpathNode);








                retval.returnedValue = approvedXmlDoc;
                return retval;
            }
            catch (Exception exc)
            {
                string errorstr = Globals.logExceptions(exc);
                retval.addError(errorstr);
                return retval;
            }

        }

        /// <summary>
        /// Works in place on the caller's XmlDocument instead of loading bytes. It replaces an
        /// existing cac:Signature instead of keeping it: the first one found is removed before the
        /// new block is built. The same document object is also put into returnedValue.
        /// </summary>
        public static result addSignatoryPartyToXml(ref XmlDocument approvedXmlDoc, Dictionary<string, string> parameters, string path)
        {
            result retval = new result();

            try
            {

                XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(approvedXmlDoc.NameTable);

                nameSpaceManager.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                nameSpaceManager.AddNamespace("sh", "http://www.hr-xml.org/3");
                nameSpaceManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nameSpaceManager.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nameSpaceManager.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nameSpaceManager.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nameSpaceManager.AddNamespace("oa", "http://www.openapplications.org/oagis/9");
                nameSpaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nameSpaceManager.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nameSpaceManager.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nameSpaceManager.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nameSpaceManager.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nameSpaceManager.AddNamespace("ef", "http://www.efatura.gov.tr/package-namespace");
                nameSpaceManager.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");


                XmlElement checkSignatureXMl = null;
                try
                {
                    checkSignatureXMl = (XmlElement)approvedXmlDoc.GetElementsByTagName("cac:Signature").Item(0);
                }
                catch (Exception)
                {
                }
                if (checkSignatureXMl != null)
                {
                    // RemoveChild works only when that signature is a direct child of the root;
                    // otherwise it throws and the method returns an error. Changes made before a
                    // later error, such as this removal when path is not found, stay in the
                    // caller's document.
                    approvedXmlDoc.DocumentElement.RemoveChild(checkSignatureXMl);
                }


                System.Xml.XmlElement root = approvedXmlDoc.DocumentElement;



                string vkntckn = parameters["vkntckn"];
                string address = parameters["address"];
                string country = parameters["country"];


                XmlNode xnSignature = approvedXmlDoc.CreateElement("cac", "Signature", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");


                XmlElement xeID = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeID.SetAttribute("schemeID", "VKN_TCKN");
                xeID.InnerText = vkntckn;
                xnSignature.AppendChild(xeID);


                XmlNode xnSignatoryParty = approvedXmlDoc.CreateElement("cac", "SignatoryParty", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignature.AppendChild(xnSignatoryParty);

                XmlElement xePartyIdentification = approvedXmlDoc.CreateElement("cac", "PartyIdentification", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignatoryParty.AppendChild(xePartyIdentification);

                xeID = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeID.SetAttribute("schemeID", vkntckn.Length > 10 ? "TCKN" : "VKN");
                xeID.InnerText = vkntckn;
                xePartyIdentification.AppendChild(xeID);



                XmlElement xePostalAddress = approvedXmlDoc.CreateElement("cac", "PostalAddress", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignatoryParty.AppendChild(xePostalAddress);

                XmlElement xeBuildingName = approvedXmlDoc.CreateElement("cbc", "BuildingName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeBuildingName.InnerText = address;
                xePostalAddress.AppendChild(xeBuildingName);

                XmlElement xeCitySubdivisionName = approvedXmlDoc.CreateElement("cbc", "CitySubdivisionName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xePostalAddress.AppendChild(xeCitySubdivisionName);

                XmlElement xeCityName = approvedXmlDoc.CreateElement("cbc", "CityName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xePostalAddress.AppendChild(xeCityName);

                XmlElement xeCountry = approvedXmlDoc.CreateElement("cac", "Country", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xePostalAddress.AppendChild(xeCountry);

                XmlElement xeCountryName = approvedXmlDoc.CreateElement("cbc", "Name", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                xeCountryName.InnerText = country;
                xeCountry.AppendChild(xeCountryName);




                XmlNode xnDigitalSignatureAttachment = approvedXmlDoc.CreateElement("cac", "DigitalSignatureAttachment", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnSignature.AppendChild(xnDigitalSignatureAttachment);

                XmlNode xnExternalReference = approvedXmlDoc.CreateElement("cac", "ExternalReference", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xnDigitalSignatureAttachment.AppendChild(xnExternalReference);

                XmlNode xnURI = approvedXmlDoc.CreateElement("cbc", "URI", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // This runs after the old signature was removed, so the ID comes from the first
                // cbc:ID left in the document.
                xnURI.InnerText = "#Signature_" + approvedXmlDoc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                xnExternalReference.AppendChild(xnURI);


                XmlNode signpathNode = root.SelectSingleNode(path, nameSpaceManager);
                if (signpathNode == null)
                {
                    retval.addError(path + "bilgisi bulunamadı");
                    return retval;
                }

                // Same insertion rule as the byte-array overload: the node selected by path must
                // be a direct child of the root.
                root.InsertBefore(xnSignature, signpathNode);





                retval.returnedValue = approvedXmlDoc;
                return retval;
            }
            catch (Exception exc)
            {
                string errorstr = Globals.logExceptions(exc);
                retval.addError(errorstr);
                return retval;
            }

        }




        /// <summary>
        /// Looks up a tax number among the active e-invoice users and the active gb users. Only
        /// when both lists have rows is the result marked electronic. Then the e-invoice aliases
        /// are stored as receiver aliases and the gb aliases as sender aliases. Otherwise it is
        /// marked paper, and neither alias list is filled here.
        /// </summary>
        public static CompanyGIBInformation getGibInformation(string vkn)
        {
            CompanyGIBInformation information = new CompanyGIBInformation();

            var db = Globals.torbeniaEntitiesDBContext();
            List<gibefaturauser> gibefaturauser_EFList = db.gibefaturauser.Where(t => t.identifier == vkn && t.active_flag == 1).ToList();
            List<gibefaturagbuser> gibefaturauser_EAList = db.gibefaturagbuser.Where(t => t.identifier == vkn && t.active_flag == 1).ToList();


            // Both tables must have a row. A number that appears only in gibefaturauser still
            // counts as paper.
            information.EKtypevalue = (gibefaturauser_EFList.Count > 0 && gibefaturauser_EAList.Count > 0 ? Globals.invoceEKType.electronic : Globals.invoceEKType.paper);
            if (information.EKtypevalue == Globals.invoceEKType.electronic)
            {
                foreach (gibefaturauser GIBUserEF in gibefaturauser_EFList)
                {
                    gibaliases EFUserAliases = new gibaliases();
                    EFUserAliases.companyType = GIBUserEF.type;
                    EFUserAliases.alias = GIBUserEF.alias;
                    EFUserAliases.companyName = GIBUserEF.title;
                    information.receiveraliases.Add(EFUserAliases);
                }

                foreach (gibefaturagbuser GIBUserEA in gibefaturauser_EAList)
                {
                    gibaliases EAUserAliases = new gibaliases();
                    EAUserAliases.companyType = GIBUserEA.type;
                    EAUserAliases.alias = GIBUserEA.alias;
                    EAUserAliases.companyName = GIBUserEA.title;
                    information.senderaliases.Add(EAUserAliases);
                }
            }

            return information;
        }


        /// <summary>
        /// Returns the Communication object created with the singleton. Read it through
        /// Globals.Instance, since Communication is an instance member.
        /// </summary>
        public Communication Communication
        {
            get { return _communication; }
        }
    }
}
