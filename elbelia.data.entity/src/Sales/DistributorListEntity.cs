/*
 * Describes the list form of a distributor, without the last-update user and time that
 * DistributorEntity has.
 */
using System;

namespace elbelia.data.entity.Sales {
    public class DistributorListEntity : BaseEntity {
        public String Title { get; set; }
        public String Phone { get; set; }
        public String Email { get; set; }        
        public Boolean IsActive { get; set; }
    }
}
