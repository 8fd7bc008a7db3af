/*
 * A reduced certificate row with only the identity fields and the validity window; Pin, the two
 * PIN flags and IsActive are absent here.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class CertificateListEntity : BaseEntity
    {
        public string CertificateKey { get; set; }
        public string Serial { get; set; }
        public string OwnerName { get; set; }
        public string TaxNumber { get; set; }
        public DateTime ValidationStartDate { get; set; }
        public DateTime ValidationEndDate { get; set; }

    }
}
