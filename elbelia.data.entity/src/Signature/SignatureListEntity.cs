/*
 * List row for signatures. Beyond the fields of SignatureEntity it adds the owner name and the
 * ValidFrom and ValidTo dates.
 */
using System;

namespace elbelia.data.entity.Signature
{
    public class SignatureListEntity:BaseEntity
    {
        public string CertificationKey { get; set; }
        public string SignatureSerial { get; set; }
        public string OwnerVkn { get; set; }
        public string OwnerName { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public Company.CompanyEntity CompanyEntity { get; set; }

    }
}
