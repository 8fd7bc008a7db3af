/*
 * Links a user id to a channel id, with an optional parent id, an active flag and audit stamps
 * whose update fields may be null.
 */
namespace elbelia.data.Context
{
    using System;

    public class user_channel
    {
        public int id { get; set; }
        public int channelid { get; set; }
        public int userid { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public Nullable<System.DateTime> update_datetime { get; set; }
        public Nullable<int> update_user { get; set; }
        public int active_flag { get; set; }
        public Nullable<int> parentid { get; set; }
    }
}
