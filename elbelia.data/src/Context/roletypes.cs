/*
 * Role type with a name, a company-required value and required audit stamps, holding the roles
 * that belong to it.
 */
namespace elbelia.data.Context
{
    using System;
    using System.Collections.Generic;
    
    public class roletypes
    {
        /// <summary>
        /// Starts roles as an empty set so members can be added right away.
        /// </summary>
        public roletypes()
        {
            this.roles = new HashSet<roles>();
        }
    
        public int dbid { get; set; }
        public string name { get; set; }
        public System.DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public System.DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int companyrequired { get; set; }
    
        public virtual ICollection<roles> roles { get; set; }
    }
}
