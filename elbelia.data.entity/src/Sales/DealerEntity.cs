/*
 * Holds the full record of a dealer: contact data, the distributor it belongs to, an active flag,
 * and who last changed it and when.
 */
using System;

namespace elbelia.data.entity.Sales {
    public class DealerEntity : BaseEntity {
        public String Title { get; set; }
        public String Phone { get; set; }
        public String Email { get; set; }        
        public Int32 DistributorId { get; set; }
        public String DistributorTitle { get; set; }
        public Boolean IsActive { get; set; }
        public String LastUpdatingUser { get; set; }
        /// <summary>
        /// This field is not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
