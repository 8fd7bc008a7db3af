/*
 * Holds the full record of a distributor: title, contact data, an active flag, and the last
 * updating user and time. The time is a DateTime that is never null.
 */
using System;

namespace elbelia.data.entity.Sales {
    public class DistributorEntity : BaseEntity {
        public String Title { get; set; }
        public String Phone { get; set; }
        public String Email { get; set; }
        public Boolean IsActive { get; set; }
        public String LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
