/*
 * Entity class for status code lookup rows. Each code carries an envstatuscode, an invstatuscode
 * and an integer retryable field, and all of them are non-nullable ints.
 */
namespace elbelia.data.Context
{
    using System;
    
    public partial class gibstatuscodes
    {
        public int code { get; set; }
        public string statustype { get; set; }
        public string desc { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int envstatuscode { get; set; }
        public int invstatuscode { get; set; }
        public int retryable { get; set; }
    }
}
