/*
 * One user row: an identifier, a title, a non-nullable registration time and a type string.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class GibUserListEntity : BaseEntity
    {
        public string GibIdentifier { get; set; }
        public string GibTitle { get; set; }
        public DateTime GibRegisterTime { get; set; }
        public string GibType { get; set; }
    }
}
