/*
 * Response contract that returns a page of CertificateListEntity rows with a separate total count,
 * which is carried apart from how many rows the page holds.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CertificateListResponse : BaseResponse
    {
        [DataMember]
        public List<CertificateListEntity> CertificateList { get; set; }
        [DataMember]
        public int TotalCertificateListCount { get; set; }
    }
}
