/*
 * Property-only classes, each describing the columns of one table or view row that is read or
 * written through the data context. None of them holds logic, so the rules about a row live in the
 * CLR types of its properties. A non-nullable DateTime or int property always carries a value
 * (DateTime.MinValue or 0 when left unset), while Nullable ones may be null. Repositories such as
 * the ones that follow query rows of this kind from EFaturaContext and copy their fields into
 * entity objects, turning int flags such as active_flag into booleans.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Holds a signed XML payload as raw bytes, together with a string checksum and a certificate
    /// serial; because signedxml is a byte array, the text encoding of the XML is decided by
    /// whatever code fills it.
    /// </summary>
    public class accountxmlsigned
    {
        public int dbid { get; set; }
        public int imzasira { get; set; }
        /// <summary>
        /// accountdate is non-nullable, so a row built without setting it carries DateTime.MinValue
        /// rather than null.
        /// </summary>
        public System.DateTime accountdate { get; set; }
        public string certicationserial { get; set; }
        /// <summary>
        /// signedxml and signedxmlchecksum are independent properties; nothing here keeps the
        /// checksum in step with the bytes, so code that replaces signedxml has to set the checksum
        /// as well.
        /// </summary>
        public byte[] signedxml { get; set; }
        public string signedxmlchecksum { get; set; }
        /// <summary>
        /// This audit pattern repeats through the file: the timestamps are nullable while the user
        /// ids are plain ints, so an unset user id reads as 0 rather than null.
        /// </summary>
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        /// <summary>
        /// An int flag rather than a bool; the repositories in this document treat the column of
        /// the same name as active only when it equals 1, and as inactive for any other value.
        /// </summary>
        public int active_flag { get; set; }
    }

    /// <summary>
    /// A flattened read model in which each numeric code (cust_sup, envstatus, active_flag,
    /// archive_flag) comes with a matching _desc text. The sysenv_ columns form a second group that
    /// is entirely nullable or string-typed, so a row can exist without any of them.
    /// </summary>
    public class allenvelopesview
    {
        public int dbid { get; set; }
        public int cust_sup { get; set; }
        public string cust_sup_desc { get; set; }
        public int company_id { get; set; }
        public string company_desc { get; set; }
        public string company_taxnumber { get; set; }
        public string company_alias { get; set; }
        public int supplier_id { get; set; }
        public string supplier_desc { get; set; }
        public string supplier_taxnumber { get; set; }
        public string supplier_alias { get; set; }
        public string envelopeuuid { get; set; }
        public string envname { get; set; }
        public Nullable<System.DateTime> envdate { get; set; }
        public string envelopetype { get; set; }
        public string elementtype { get; set; }
        /// <summary>
        /// envelope_insert_datetime is the only non-nullable date in this class; envdate and every
        /// sysenv_ date may be null.
        /// </summary>
        public System.DateTime envelope_insert_datetime { get; set; }
        public int envstatus { get; set; }
        public string envstatus_desc { get; set; }
        public string sysenv_envelopeuuid { get; set; }
        public string sysenv_envname { get; set; }
        public Nullable<System.DateTime> sysenv_envdate { get; set; }
        public string sysenv_envelopetype { get; set; }
        public string sysenv_elementtype { get; set; }
        public Nullable<System.DateTime> sysenv_envelope_insert_datetime { get; set; }
        public Nullable<int> sysenv_envstatus { get; set; }
        public string sysenv_envstatus_desc { get; set; }
        public int active_flag { get; set; }
        public string active_flag_desc { get; set; }
        public int archive_flag { get; set; }
        public string archive_flag_desc { get; set; }
        public Nullable<int> sysenv_dbid { get; set; }
    }

    /// <summary>
    /// A wide read model that joins party, amount, status, workflow, response and envelope columns
    /// into one row. Every column in the envelope_, envelope_sysenv_, enveloperesp_ and
    /// envresp_sysenv_ groups is nullable or a string, so a row may lack any of those linked
    /// records.
    /// </summary>
    public class allinvoicesview
    {
        public int dbid { get; set; }
        public int cust_supp { get; set; }
        public string cust_supp_desc { get; set; }
        /// <summary>
        /// company_id and supplier_id are nullable here, whereas allenvelopesview declares both as
        /// plain ints.
        /// </summary>
        public Nullable<int> company_id { get; set; }
        public string company_desc { get; set; }
        public string company_taxnumber { get; set; }
        public string company_gibalias { get; set; }
        public string company_gibaliasgb { get; set; }
        public string company_alias { get; set; }
        public Nullable<int> supplier_id { get; set; }
        public string supplier_desc { get; set; }
        public string supplier_taxnumber { get; set; }
        public string supplier_gibalias { get; set; }
        public string supplier_gibaliasgb { get; set; }
        public string supplier_alias { get; set; }
        /// <summary>
        /// tutar is a nullable double, so its values carry binary floating-point rounding rather
        /// than exact decimal digits.
        /// </summary>
        public Nullable<double> tutar { get; set; }
        public Nullable<System.DateTime> tarih { get; set; }
        public Nullable<System.DateTime> invoice_insert_datetime { get; set; }
        public int status { get; set; }
        public string status_desc { get; set; }
        public string faturano { get; set; }
        public string erpinvref { get; set; }
        public string despatchref { get; set; }
        public Nullable<System.DateTime> despatchdate { get; set; }
        public string uuid { get; set; }
        public Nullable<int> senario_id { get; set; }
        public string senario_desc { get; set; }
        public string gib_invoice_type { get; set; }
        public string gib_invoice_type_desc { get; set; }
        public string currencycode { get; set; }
        public string allowedusers { get; set; }
        public int active_flag { get; set; }
        public string active_flag_desc { get; set; }
        public int archive_flag { get; set; }
        public string archive_flag_desc { get; set; }
        public string accountrefno { get; set; }
        public string pin { get; set; }
        public string certkey { get; set; }
        public string lasterrormsg { get; set; }
        /// <summary>
        /// These flags are non-nullable ints and default to 0, while workflow_status and
        /// earchive_flag in the same class are nullable and so can be absent.
        /// </summary>
        public int confirm_flag { get; set; }
        public int sign_flag { get; set; }
        public string reason { get; set; }
        public int processed { get; set; }
        public Nullable<int> workflow_status { get; set; }
        public string workflow_status_desc { get; set; }
        public string useridsread { get; set; }
        public string useridsmarked { get; set; }
        public int emailed_flag { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public Nullable<int> envelope_id { get; set; }
        public string envelopeuuid { get; set; }
        public Nullable<System.DateTime> envelopedate { get; set; }
        public Nullable<System.DateTime> envelope_insert_datetime { get; set; }
        public Nullable<int> envstatus { get; set; }
        public string envstatus_desc { get; set; }
        public Nullable<int> envelope_sysenv_id { get; set; }
        public string envelope_sysenv_uuid { get; set; }
        public Nullable<System.DateTime> envelope_sysenv_envelopedate { get; set; }
        public Nullable<System.DateTime> envelope_sysenv_insert_datetime { get; set; }
        public Nullable<int> envelope_sysenv_envstatus { get; set; }
        public string envelope_sysenv_envstatus_desc { get; set; }
        public Nullable<int> enveloperesp_id { get; set; }
        public string enveloperespuuid { get; set; }
        public Nullable<System.DateTime> enveloperesp_envelopedate { get; set; }
        public Nullable<System.DateTime> enveloperesp_insert_datetime { get; set; }
        public Nullable<int> envrespstatus { get; set; }
        public string envrespstatus_desc { get; set; }
        public Nullable<int> envresp_sysenv_id { get; set; }
        public string envresp_sysenv_uuid { get; set; }
        public Nullable<System.DateTime> envresp_sysenv_envelopedate { get; set; }
        public Nullable<System.DateTime> envresp_sysenv_insert_datetime { get; set; }
        public Nullable<int> envresp_sysenv_envstatus { get; set; }
        public string envresp_sysenv_envstatus_desc { get; set; }
        public int update_user { get; set; }
        public string title { get; set; }
        public Nullable<int> response_type { get; set; }
        public Nullable<System.DateTime> response_datetime { get; set; }
        public Nullable<int> response_userid { get; set; }
        public string response_user { get; set; }
        public Nullable<int> earchive_flag { get; set; }
        public string earchive_flag_desc { get; set; }
    }

    /// <summary>
    /// Tax figures are kept as fixed pairs of columns whose suffix is the percent (1, 8 or 18); a
    /// rate other than those three has no place here and would need a new pair of properties. Every
    /// amount is a nullable double, so a missing figure is null rather than 0.
    /// </summary>
    public class allinvoicesviewwithtax
    {
        public int dbid { get; set; }

        public double? TaxableAmount_percent_1 { get; set; }
        public double? TaxAmount_percent_1 { get; set; }
        public double? TaxableAmount_percent_8 { get; set; }
        public double? TaxAmount_percent_8 { get; set; }
        public double? TaxableAmount_percent_18 { get; set; }
        public double? TaxAmount_percent_18 { get; set; }
    }

    /// <summary>
    /// Pairs a relative page URI with a role name and role type; unlike most classes in this file,
    /// active_flag is nullable here.
    /// </summary>
    public class allrolesforpages
    {
        public string relativepageuri { get; set; }
        public string rolename { get; set; }
        public int roletype_id { get; set; }
        public string title { get; set; }
        public Nullable<int> active_flag { get; set; }
    }

    /// <summary>
    /// Combines user_id, company_id and role_id with the role's type and category codes and their
    /// _desc texts; update_datetime is non-nullable.
    /// </summary>
    public class alluserroles
    {
        public int user_id { get; set; }
        public int company_id { get; set; }
        public string company_desc { get; set; }
        public int role_id { get; set; }
        public string role_title { get; set; }
        public string role_name { get; set; }
        public int roletype_id { get; set; }
        public string roletype_desc { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int rolecategory_id { get; set; }
        public string rolecategory_desc { get; set; }
        public string group_name { get; set; }
    }

    /// <summary>
    /// Contains every column of allusersuppliers, plus user contact fields, role columns,
    /// active_flag and incinvemail_flag; company_id is nullable while supplier_id is not.
    /// </summary>
    public class allusersupplierroles
    {
        public int user_id { get; set; }
        public string name { get; set; }
        public string title { get; set; }
        public string email { get; set; }
        public Nullable<int> company_id { get; set; }
        public string company_desc { get; set; }
        public int supplier_id { get; set; }
        public string supplier_name { get; set; }
        public string supplier_vergino { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int suppliercategory_id { get; set; }
        public string suppliercategory_desc { get; set; }
        public string group_name { get; set; }
        public int role_id { get; set; }
        public string role_title { get; set; }
        public string role_name { get; set; }
        public int roletype_id { get; set; }
        public string roletype_desc { get; set; }
        public Nullable<int> active_flag { get; set; }
        public int incinvemail_flag { get; set; }
    }

    public class allusersuppliers
    {
        public int user_id { get; set; }
        public Nullable<int> company_id { get; set; }
        public string company_desc { get; set; }
        public int supplier_id { get; set; }
        public string supplier_name { get; set; }
        public string supplier_vergino { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int suppliercategory_id { get; set; }
        public string suppliercategory_desc { get; set; }
        public string group_name { get; set; }
    }

    /// <summary>
    /// A series row per company and source system; lastapprespdate and lastserial are both
    /// nullable, so a row can hold no last values at all.
    /// </summary>
    public class appresp_serial
    {
        public int dbid { get; set; }
        public string seri { get; set; }
        public int company_id { get; set; }
        public int source_system { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<System.DateTime> lastapprespdate { get; set; }
        public Nullable<int> lastserial { get; set; }
        /// <summary>
        /// Declared virtual so that Entity Framework can supply a lazy-loading proxy that fetches
        /// the related company on first access.
        /// </summary>
        public virtual company company { get; set; }
    }

    public class businesstrxid
    {
        /// <summary>
        /// Uses a long key, unlike the int keys elsewhere in this file; requesttrxid is a nullable
        /// long and insert_datetime is required.
        /// </summary>
        public long dbid { get; set; }
        public int userid { get; set; }
        public int result { get; set; }
        public string remark { get; set; }
        public Nullable<long> requesttrxid { get; set; }
        public System.DateTime insert_datetime { get; set; }
    }

    /// <summary>
    /// validstart_date and validend_date are non-nullable, so every row carries both bounds;
    /// pinask_flag and pinmask_flag are int flags, not bools.
    /// </summary>
    public class certificates
    {
        public int dbid { get; set; }
        public string certkey { get; set; }
        public string serial { get; set; }
        public string ownername { get; set; }
        public string taxnumber { get; set; }
        public System.DateTime validstart_date { get; set; }
        public System.DateTime validend_date { get; set; }
        public string pin { get; set; }
        public int pinask_flag { get; set; }
        public int pinmask_flag { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }

    /// <summary>
    /// start_date and end_date are required dates while imzalama and gib_status are nullable;
    /// active_flag and statu are two separate int status fields.
    /// </summary>
    public class channel
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string vergi_dairesi { get; set; }
        public string vergi_no { get; set; }
        public string yetkilikisi { get; set; }
        public string yetkilikisi_tel { get; set; }
        public string yetkilikisi_email { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string country { get; set; }
        public string address { get; set; }
        public string weburi { get; set; }
        public string musteritipi { get; set; }
        public string kurumtipi { get; set; }
        public Nullable<int> imzalama { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
        public Nullable<int> gib_status { get; set; }
        public int active_flag { get; set; }
        public int statu { get; set; }
    }

    /// <summary>
    /// A code/description pair whose active column is a string rather than an int flag; the class
    /// has no numeric id property.
    /// </summary>
    public class channelcode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string active { get; set; }
    }

    /// <summary>
    /// Has the same string active column as channelcode plus an int active_flag with dbid and audit
    /// columns; the two active fields are independent, so code must choose which one it reads.
    /// </summary>
    public class citycode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string active { get; set; }
        public int dbid { get; set; }
        public int active_flag { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
    }
}
