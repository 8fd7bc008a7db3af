/*
 * Signature record holding a certification key, serial, owner tax number and its company.
 */
namespace elbelia.data.entity.Signature
{
    public class SignatureEntity:BaseEntity
    {
        public string CertificationKey { get; set; }
        public string SignatureSerial { get; set; }
        public string OwnerVkn { get; set; }
        public Company.CompanyEntity CompanyEntity { get; set; }
    }
}
