/*
 * Describes the list form of a dealer. It has the same contact, distributor and active fields as
 * DealerEntity, but not the last-update user and time.
 */
using System;

namespace elbelia.data.entity.Sales {
    public class DealerListEntity : BaseEntity {
        public String Title { get; set; }
        public String Phone { get; set; }
        public String Email { get; set; }        
        public Int32 DistributorId { get; set; }
        public String DistributorTitle { get; set; }
        public Boolean IsActive { get; set; }
    }
}
