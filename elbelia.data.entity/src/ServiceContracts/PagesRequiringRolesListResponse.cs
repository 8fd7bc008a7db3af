/*
 * Response listing page names as strings, with a count field set separately from the list length.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elbelia.data.entity.ServiceContracts
{
    [DataContract]
    public class PagesRequiringRolesListResponse : BaseResponse
    {
        [DataMember]
        public List<String> UserAccessiblePagesList { get; set; }

        [DataMember]
        public int TotalPagesRequiringRolesListCount { get; set; }


    }

}
