/*
 * Holds one certificate record: identity fields, a validity window, a PIN with two PIN flags, and
 * an active flag; the class itself enforces no relation between these values.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class CertificateEntity : BaseEntity
    {
        public string CertificateKey { get; set; }
        public string Serial { get; set; }
        public string OwnerName { get; set; }
        public string TaxNumber { get; set; }
        public DateTime ValidationStartDate { get; set; }
        public DateTime ValidationEndDate { get; set; }
        public string Pin { get; set; }
        public bool IsPinAsked { get; set; }
        public bool IsPinMasked { get; set; }
        public bool IsActive { get; set; }

    }
}
