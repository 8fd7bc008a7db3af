/*
 * One source system record: name, code, active flag, and the user and time of its last update.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class SourceSystemEntity : BaseEntity
    {
        public string SourceSystemName { get; set; }
        public string SourceSystemCode { get; set; }
        public bool IsActive { get; set; }
        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }

    }
}
