/*
 * Response contract that returns a page of CompanyListEntity rows and TotalCompanyListCount, which
 * is set separately from the page's row count.
 */
using System.Runtime.Serialization;
using elbelia.data.entity.Company;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class CompanyListResponse : BaseResponse
    {
        [DataMember]
        public System.Collections.Generic.List<CompanyListEntity> CompanyList { get; set; }
        [DataMember]
        public int TotalCompanyListCount { get; set; }
    }
}
