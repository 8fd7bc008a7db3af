/*
 * Wide company list row. It starts with the same thirteen columns as companylistforsupplierview,
 * then esigntype and the status, error and process/cancel date columns of the unprefixed, archive
 * and earchive groups. Twelve envelope blocks of five fields each complete the row. Everything
 * after gibstatus except esigntype, archivestatus and earchivestatus is nullable or a string, so a
 * company with partial data still fills a row.
 */
namespace elbelia.data.Context
{
    using System;
    
    public class companylistview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string city { get; set; }
        public string vergi_no { get; set; }
        public string vergi_dairesi { get; set; }
        public int active_flag { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public Nullable<System.DateTime> registertime { get; set; }
        public Nullable<System.DateTime> gbaliastime { get; set; }
        public Nullable<System.DateTime> pkaliastime { get; set; }
        public int gibaccounttype { get; set; }
        public int gibstatus { get; set; }
        /// <summary>
        /// Non-nullable like the status ints above it, so a missing value can't be told apart from
        /// 0 once it is materialized.
        /// </summary>
        public int esigntype { get; set; }
        public string lasterrormsg { get; set; }
        /// <summary>
        /// company has no column named gibprocessdate, but its archive and earchive groups do have
        /// processdate columns. The three date pairs here line up with those groups.
        /// </summary>
        public Nullable<System.DateTime> gibprocessdate { get; set; }
        public Nullable<System.DateTime> gibcanceldate { get; set; }
        public int archivestatus { get; set; }
        public string archivelasterrormsg { get; set; }
        public Nullable<System.DateTime> archivegibprocessdate { get; set; }
        public Nullable<System.DateTime> archivegibcanceldate { get; set; }
        public int earchivestatus { get; set; }
        public string earchivelasterrormsg { get; set; }
        public Nullable<System.DateTime> earchivegibprocessdate { get; set; }
        public Nullable<System.DateTime> earchivegibcanceldate { get; set; }
        /// <summary>
        /// Each envelope block is a prefix followed by envelope_id, envelopeuuid,
        /// envelope_insert_datetime, envstatus and envstatus_desc. The first three blocks pair up
        /// as p/c, ap/ac and eap/eac.
        /// </summary>
        public Nullable<int> penvelope_id { get; set; }
        public string penvelopeuuid { get; set; }
        public Nullable<System.DateTime> penvelope_insert_datetime { get; set; }
        public Nullable<int> penvstatus { get; set; }
        public string penvstatus_desc { get; set; }
        /// <summary>
        /// The c block follows the same five-field order as p, so code that reads blocks by
        /// position must keep this order.
        /// </summary>
        public Nullable<int> cenvelope_id { get; set; }
        public string cenvelopeuuid { get; set; }
        public Nullable<System.DateTime> cenvelope_insert_datetime { get; set; }
        public Nullable<int> cenvstatus { get; set; }
        public string cenvstatus_desc { get; set; }
        public Nullable<int> apenvelope_id { get; set; }
        public string apenvelopeuuid { get; set; }
        public Nullable<System.DateTime> apenvelope_insert_datetime { get; set; }
        public Nullable<int> apenvstatus { get; set; }
        public string apenvstatus_desc { get; set; }
        public Nullable<int> acenvelope_id { get; set; }
        public string acenvelopeuuid { get; set; }
        public Nullable<System.DateTime> acenvelope_insert_datetime { get; set; }
        public Nullable<int> acenvstatus { get; set; }
        public string acenvstatus_desc { get; set; }
        public Nullable<int> eapenvelope_id { get; set; }
        public string eapenvelopeuuid { get; set; }
        public Nullable<System.DateTime> eapenvelope_insert_datetime { get; set; }
        public Nullable<int> eapenvstatus { get; set; }
        public string eapenvstatus_desc { get; set; }
        public Nullable<int> eacenvelope_id { get; set; }
        public string eacenvelopeuuid { get; set; }
        public Nullable<System.DateTime> eacenvelope_insert_datetime { get; set; }
        public Nullable<int> eacenvstatus { get; set; }
        public string eacenvstatus_desc { get; set; }
        /// <summary>
        /// The se blocks repeat the six prefixes p, c, ap, ac, eap and eac with se in front:
        /// sep/sec here, then seap/seac and seeap/seeac below.
        /// </summary>
        public Nullable<int> sepenvelope_id { get; set; }
        public string sepenvelopeuuid { get; set; }
        public Nullable<System.DateTime> sepenvelope_insert_datetime { get; set; }
        public Nullable<int> sepenvstatus { get; set; }
        public string sepenvstatus_desc { get; set; }
        public Nullable<int> secenvelope_id { get; set; }
        public string secenvelopeuuid { get; set; }
        public Nullable<System.DateTime> secenvelope_insert_datetime { get; set; }
        public Nullable<int> secenvstatus { get; set; }
        public string secenvstatus_desc { get; set; }
        public Nullable<int> seapenvelope_id { get; set; }
        public string seapenvelopeuuid { get; set; }
        public Nullable<System.DateTime> seapenvelope_insert_datetime { get; set; }
        public Nullable<int> seapenvstatus { get; set; }
        public string seapenvstatus_desc { get; set; }
        /// <summary>
        /// Every field in a block is nullable, so a row can lack an envelope of any given kind and
        /// still materialize.
        /// </summary>
        public Nullable<int> seacenvelope_id { get; set; }
        public string seacenvelopeuuid { get; set; }
        public Nullable<System.DateTime> seacenvelope_insert_datetime { get; set; }
        public Nullable<int> seacenvstatus { get; set; }
        public string seacenvstatus_desc { get; set; }
        public Nullable<int> seeapenvelope_id { get; set; }
        public string seeapenvelopeuuid { get; set; }
        public Nullable<System.DateTime> seeapenvelope_insert_datetime { get; set; }
        public Nullable<int> seeapenvstatus { get; set; }
        public string seeapenvstatus_desc { get; set; }
        public Nullable<int> seeacenvelope_id { get; set; }
        public string seeacenvelopeuuid { get; set; }
        public Nullable<System.DateTime> seeacenvelope_insert_datetime { get; set; }
        public Nullable<int> seeacenvstatus { get; set; }
        public string seeacenvstatus_desc { get; set; }
    }
}
