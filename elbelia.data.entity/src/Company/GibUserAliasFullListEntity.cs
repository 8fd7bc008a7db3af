/*
 * Combines the four fields of GibUserListEntity with the last three of GibAliasListEntity in one
 * flat row, so user and alias data arrive together and GibIdentifier appears once.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class GibUserAliasFullListEntity : BaseEntity
    {
        //User
        public string GibIdentifier { get; set; }
        public string GibTitle { get; set; }
        public DateTime GibRegisterTime { get; set; }
        public string GibType { get; set; }

        // Alias
        public string GibAliasType { get; set; }
        public string GibAlias { get; set; }
        public DateTime GibAliasTime { get; set; }
    }
}
