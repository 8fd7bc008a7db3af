/*
 * Flat list row of a user with login details, access token, active state and creation time,
 * together with one company's id, name and company_vergino, and the user's role type id and
 * description.
 */
namespace elbelia.data.Context
{
    using System;

    public class usercompanylistview
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public string title { get; set; }
        public string email { get; set; }
        public string telefon { get; set; }
        public string password { get; set; }
        public int pass_changed { get; set; }
        public Nullable<System.DateTime> lastlogin { get; set; }
        public string lastloginip { get; set; }
        public Nullable<System.Guid> accesstoken { get; set; }
        /// <summary>
        /// active_flag is nullable in this row although users.active_flag is not, so readers must
        /// handle null here.
        /// </summary>
        public Nullable<int> active_flag { get; set; }
        public System.DateTime create_datetime { get; set; }
        public int company_id { get; set; }
        public string company_name { get; set; }
        public string company_vergino { get; set; }
        public int incinvemail_flag { get; set; }
        public Nullable<int> roletype_id { get; set; }
        public string roletype_desc { get; set; }
    }
}
