/*
 * One alias row: an identifier, an alias type, an alias value and a non-nullable alias timestamp.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class GibAliasListEntity : BaseEntity
    {
        public string GibIdentifier { get; set; }
        public string GibAliasType { get; set; }
        public string GibAlias { get; set; }
        public DateTime GibAliasTime { get; set; }
    }
}
