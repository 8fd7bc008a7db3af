/*
 * Company entity with identity, contact and address columns and three parallel groups of status,
 * processed, error, retry, date and account-XML columns (unprefixed, archive, earchive). It also
 * has nine navigation collections to the serial, user, group, role and supplier rows that belong
 * to the company. Nothing here holds logic: the data layer fills and saves the properties, and the
 * constructor only makes sure the collections exist.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class company
    {
        /// <summary>
        /// Every navigation collection starts as an empty HashSet, so a new company can be added to
        /// or enumerated at once and reports zero related rows rather than null. A setter can still
        /// replace any collection with null later.
        /// </summary>
        public company()
        {
            this.appresp_serial = new HashSet<appresp_serial>();
            this.invoice_serial = new HashSet<invoice_serial>();
            this.usergrouprole = new HashSet<usergrouprole>();
            this.usergroups = new HashSet<usergroups>();
            this.usergroupsupplier = new HashSet<usergroupsupplier>();
            this.users = new HashSet<users>();
            this.usersroles = new HashSet<usersroles>();
            this.userssuppliers = new HashSet<userssuppliers>();
            this.userusergroup = new HashSet<userusergroup>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public string vergi_dairesi { get; set; }
        public string vergi_no { get; set; }
        public string statik_ip { get; set; }
        public int seal_id { get; set; }
        public short electronic { get; set; }
        public Nullable<int> schedule { get; set; }
        /// <summary>
        /// The insert and update timestamps are nullable, but start_date and end_date are not. On a
        /// new instance those two hold DateTime.MinValue until they are assigned.
        /// </summary>
        public Nullable<System.DateTime> insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public int update_user { get; set; }
        public int active_flag { get; set; }
        /// <summary>
        /// gibstatus, gibaccounttype, esigntype, archivestatus and earchivestatus are non-nullable
        /// ints, so they read as 0 on a new instance. The matching processed and retrytype fields
        /// in each group are nullable.
        /// </summary>
        public int gibstatus { get; set; }
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string code { get; set; }
        public string yetkilikisi { get; set; }
        public string yetkilikisi_tel { get; set; }
        public string yetkilikisi_email { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public string address { get; set; }
        public string weburi { get; set; }
        public string KEP_email { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string country { get; set; }
        /// <summary>
        /// XSLT data comes in two forms: generalxslt is a string, while companyxslt and
        /// companyearchivexslt are raw byte arrays. A reader must use the field that matches the
        /// form it needs.
        /// </summary>
        public string generalxslt { get; set; }
        public Nullable<System.DateTime> gibschedule { get; set; }
        public byte[] companyxslt { get; set; }
        public string citycode { get; set; }
        public string countycode { get; set; }
        public string countrycode { get; set; }
        public string certkey { get; set; }
        public string pin { get; set; }
        public Nullable<int> dealer_id { get; set; }
        public Nullable<int> distributor_id { get; set; }
        /// <summary>
        /// counterleft and counterleftdate are separate nullable values; this class does not
        /// require them to be set together.
        /// </summary>
        public Nullable<int> counterleft { get; set; }
        public Nullable<System.DateTime> counterleftdate { get; set; }
        public Nullable<int> processed { get; set; }
        public string lasterrormsg { get; set; }
        public Nullable<int> retrytype { get; set; }
        public string mersisno { get; set; }
        public string tsicilno { get; set; }
        public string isletmemerkezino { get; set; }
        public int gibaccounttype { get; set; }
        public Nullable<System.DateTime> gibregistrationdate { get; set; }
        /// <summary>
        /// The unprefixed group keeps one byte payload for process and one for cancel. The archive
        /// and earchive groups below repeat the same pair, together with their own processed,
        /// lasterrormsg, retrytype and process/cancel dates.
        /// </summary>
        public byte[] xmlprocessaccount { get; set; }
        public byte[] xmlcancelaccount { get; set; }
        public int esigntype { get; set; }
        public Nullable<int> user_id { get; set; }
        public Nullable<System.DateTime> gibcanceldate { get; set; }
        public int archivestatus { get; set; }
        public Nullable<int> archiveprocessed { get; set; }
        public string archivelasterrormsg { get; set; }
        public Nullable<int> archiveretrytype { get; set; }
        public Nullable<System.DateTime> archivegibprocessdate { get; set; }
        public Nullable<System.DateTime> archivegibcanceldate { get; set; }
        public byte[] archivexmlprocessaccount { get; set; }
        public byte[] archivexmlcancelaccount { get; set; }
        public int earchivestatus { get; set; }
        public Nullable<int> earchiveprocessed { get; set; }
        public string earchivelasterrormsg { get; set; }
        public Nullable<int> earchiveretrytype { get; set; }
        public Nullable<System.DateTime> earchivegibprocessdate { get; set; }
        public Nullable<System.DateTime> earchivegibcanceldate { get; set; }
        public byte[] earchivexmlprocessaccount { get; set; }
        public byte[] earchivexmlcancelaccount { get; set; }
        public byte[] companyearchivexslt { get; set; }
    
        /// <summary>
        /// Virtual, so Entity Framework can override them in a proxy and load related rows on first
        /// access. Each property is named after its element type; for example, company.users is an
        /// ICollection&lt;users&gt;.
        /// </summary>
        public virtual ICollection<appresp_serial> appresp_serial { get; set; }
        public virtual ICollection<invoice_serial> invoice_serial { get; set; }
        public virtual ICollection<usergrouprole> usergrouprole { get; set; }
        public virtual ICollection<usergroups> usergroups { get; set; }
        public virtual ICollection<usergroupsupplier> usergroupsupplier { get; set; }
        public virtual ICollection<users> users { get; set; }
        public virtual ICollection<usersroles> usersroles { get; set; }
        public virtual ICollection<userssuppliers> userssuppliers { get; set; }
        public virtual ICollection<userusergroup> userusergroup { get; set; }
    }
}
